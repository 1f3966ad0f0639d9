/*
 * Holds static readonly tuning values: point values for each shark, seal and mermaid variant, plus
 * per-level countdown lengths and point targets that WackDisplayScript.Start reads.
 */
using UnityEngine;

public class WackConstants : MonoBehaviour {

	//Object Point Values
	public static readonly int shark_blue_value = 2;
	public static readonly int shark_dark_pink_value = 5;
	public static readonly int shark_gray_value = 8;
	public static readonly int shark_green_value = 10;
	public static readonly int shark_orange_value = 12;
	public static readonly int shark_purple_value = 15;
	public static readonly int shark_yellow_value = 20;

	public static readonly int seal_1_value = 20;
	public static readonly int seals_2_value = 12;
	public static readonly int seals_3_value = 15;
	public static readonly int seals_4_value = 10;
	public static readonly int seals_5_value = 2;
	public static readonly int seals_6_value = 8;
	public static readonly int seals_7_value = 5;
	public static readonly int seals_8_value = 3;


	/// <summary>
	/// Every mermaid value is negative, from -1 to -15, while all shark and seal values are
	/// positive.
	/// </summary>
	public static readonly int mermaid_1_value = -5;
	public static readonly int mermaid_2_value = -10;
	public static readonly int mermaid_3_value = -5;
	public static readonly int mermaid_4_value = -10;
	public static readonly int mermaid_5_value = -15;
	public static readonly int mermaid_6_value = -10;
	public static readonly int mermaid_7_value = -5;
	public static readonly int mermaid_8_value = -2;
	public static readonly int mermaid_9_value = -1;
	public static readonly int mermaid_10_value = -10;
		

	//Game Constants
	public static readonly int maxLevelCount = 10;
	public static readonly int guiTime = 3;
	public static readonly int gameState = 1;
	public static readonly string gameName = "Wack A Shark";

	//Level Timmer Seconds
	public static readonly int level1CountDownSeconds = 180;
	/// <summary>
	/// Countdowns grow from 180 s, shown as 03:00, at levels 1 and 2 to 300 s, shown as 05:00, at
	/// level 10.
	/// </summary>
	public static readonly int level2CountDownSeconds = 180;
	public static readonly int level3CountDownSeconds = 200;
	public static readonly int level4CountDownSeconds = 200;
	public static readonly int level5CountDownSeconds = 220;
	public static readonly int level6CountDownSeconds = 220;
	public static readonly int level7CountDownSeconds = 240;
	public static readonly int level8CountDownSeconds = 240;
	public static readonly int level9CountDownSeconds = 260;
	public static readonly int level10CountDownSeconds = 300;

	//Level Points Limit
	public static readonly int Level1PointsLimit = 100;
	/// <summary>
	/// Each limit is 100 times the level number. The display loads scene 5 only when points exceed
	/// the limit, so level 1 needs at least 101 points.
	/// </summary>
	public static readonly int Level2PointsLimit = 200;
	public static readonly int Level3PointsLimit = 300;
	public static readonly int Level4PointsLimit = 400;
	public static readonly int Level5PointsLimit = 500;
	public static readonly int Level6PointsLimit = 600;
	public static readonly int Level7PointsLimit = 700;
	public static readonly int Level8PointsLimit = 800;
	public static readonly int Level9PointsLimit = 900;
	public static readonly int Level10PointsLimit = 1000;
}
