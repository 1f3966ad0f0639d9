using UnityEngine;

/// <summary>
/// All values are static readonly and fixed when the class is first used. Nothing here needs an
/// instance.
/// </summary>
public class ConstatntScript : MonoBehaviour {

    
    public static readonly int fbAppId;                     // Holds the facebook application id
    public static readonly int fbSecretKey;                 // Holds the facebook secret key

    // CONSTANTS:
    public static readonly int level1Time = 100;            // Allowed time for level 1
    /// <summary>
    /// Each later level gets as much time as the one before or more; some adjacent levels share a
    /// value.
    /// </summary>
    public static readonly int level2Time = 120;            // Allowed time for level 2
    public static readonly int level3Time = 180;            // Allowed time for level 3
    public static readonly int level4Time = 200;            // Allowed time for level 4
    public static readonly int level5Time = 200;            // Allowed time for level 5
    public static readonly int level6Time = 220;            // Allowed time for level 6
    public static readonly int level7Time = 230;            // Allowed time for level 7
    public static readonly int level8Time = 230;            // Allowed time for level 8
    public static readonly int level9Time = 240;            // Allowed time for level 9
    public static readonly int level10Time = 240;           // Allowed time for level 10

    /// <summary>
    /// The egg count rises with every level, from 20 to 100.
    /// </summary>
    public static readonly int level1NumEggs = 20;          // Allowed number of eggs for level 1
    public static readonly int level2NumEggs = 25;          // Allowed number of eggs for level 2
    public static readonly int level3NumEggs = 30;          // Allowed number of eggs for level 3
    public static readonly int level4NumEggs = 45;          // Allowed number of eggs for level 4
    public static readonly int level5NumEggs = 50;          // Allowed number of eggs for level 5
    public static readonly int level6NumEggs = 60;          // Allowed number of eggs for level 6
    public static readonly int level7NumEggs = 70;          // Allowed number of eggs for level 7
    public static readonly int level8NumEggs = 80;          // Allowed number of eggs for level 8
    public static readonly int level9NumEggs = 90;          // Allowed number of eggs for level 9
    public static readonly int level10NumEggs = 100;        // Allowed number of eggs for level 10

    /// <summary>
    /// Matches the ten time and ten egg entries above. Adding a level means adding both entries
    /// too.
    /// </summary>
    public static readonly int totalLevelCount = 10;        // Total number of levels to test

    /// <summary>
    /// Star counts per level run from 0 to this value.
    /// </summary>
    public static readonly int maxStarsPerLevel = 3;        // Maximun number of stars that can be earned per level

    public static readonly int guiTimeSeconds = 3;          // Allowed time for the GUI to show

    public static readonly string facebookAppId = "YOUR_FACEBOOK_APP_ID";
    public static readonly string facebookSecretKey = "YOUR_FACEBOOK_SECRET_KEY";

    public static readonly string gameName = "";            // Holds the name of the game

    /// <summary>
    /// 1 here means Level 1, so level numbering starts at 1, not 0.
    /// </summary>
    public static readonly int gameState = 1;               // The initial game state is 1 which means Level 1

    /// <summary>
    /// Matches the five name fields and five price fields below.
    /// </summary>
    public static readonly int numCharacters = 5;           // Number of Characters

    public static readonly string char1Name = "Rashid";    // Name of character 1
    public static readonly string char2Name = "Poltu";    // Name of character 2   
    public static readonly string char3Name = "Anna";    // Name of character 3   
    public static readonly string char4Name = "Amar";    // Name of character 4  
    public static readonly string char5Name = "Tultul";    // Name of character 5         


    /// <summary>
    /// No initializer, so its value is 0. Prices then rise 200, 500, 1000 and 1800 for characters 2
    /// to 5.
    /// </summary>
    public static readonly int char1Price;
            
    public static readonly int char2Price = 200;
    
    public static readonly int char3Price = 500; 

    public static readonly int char4Price = 1000;

    public static readonly int char5Price = 1800;

    public static readonly string mainSceneName = "MainScene"; // Main Scene Name

    public static readonly string levelSelectSceneName = "LevelSelectScene"; // LevelSelect Scene

    /// <summary>
    /// Levels share scenes in groups: 1 to 3, 4 to 6, and 7 to 10.
    /// </summary>
    public static readonly string level1to3SceneName = "Level1to3Scene"; // Level Scene 1

    public static readonly string level4to6SceneName = "Level4to6Scene"; // Level Scene 2

    public static readonly string level7to10SceneName = "Level7to10Scene"; // Level Scene 3
}
