using UnityEngine;

/// <summary>
/// The rabbit game's fixed values, read through the class like ConstatntScript's.
/// </summary>
public class MexicanConstatntScript : MonoBehaviour {

	public static readonly int level1Time = 100;            // Allowed time for level 1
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
	/// Points to reach to win each level; from level 6 some rabbits are worth 2 points.
	/// </summary>
	public static readonly int level1NumRabbits = 10;       // Points to win level 1
	public static readonly int level2NumRabbits = 12;       // Points to win level 2
	public static readonly int level3NumRabbits = 14;       // Points to win level 3
	public static readonly int level4NumRabbits = 16;       // Points to win level 4
	public static readonly int level5NumRabbits = 18;       // Points to win level 5
	public static readonly int level6NumRabbits = 20;       // Points to win level 6
	public static readonly int level7NumRabbits = 22;       // Points to win level 7
	public static readonly int level8NumRabbits = 24;       // Points to win level 8
	public static readonly int level9NumRabbits = 26;       // Points to win level 9
	public static readonly int level10NumRabbits = 15;      // Catch-me rabbits to hit in level 10
}
