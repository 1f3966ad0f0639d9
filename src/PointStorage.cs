/*
 * Wraps PlayerPrefs with fixed string keys: a score, a completed-level count and one star count
 * for each of levels 1 to 10. Each setter writes one int under its key and each getter reads that
 * same key back, so a setter and its getter pair up only through the shared key field.
 */
using UnityEngine;

/// <summary>
/// The egg game's save, kept in PlayerPrefs under its own keys. A missing key reads as 0.
/// </summary>
public class PointStorage : MonoBehaviour {

	/// <summary>
	/// These strings are the stored keys themselves; changing one leaves values saved under the old
	/// key unread, and its getter then gives 0.
	/// </summary>
	private static string score = "EggScore";
	private static string levelComp = "EggLevelCompleted";
	private static string level1Star = "EggLevel1Star";
	private static string level2Star = "EggLevel2Star";
	private static string level3Star = "EggLevel3Star";
	private static string level4Star = "EggLevel4Star";
	private static string level5Star = "EggLevel5Star";
	private static string level6Star = "EggLevel6Star";
	private static string level7Star = "EggLevel7Star";
	private static string level8Star = "EggLevel8Star";
	private static string level9Star = "EggLevel9Star";
	private static string level10Star = "EggLevel10Star";

	/// <summary>
	/// Replaces the stored score outright, with no adding or range check, so callers pass the full
	/// new total.
	/// </summary>
	public static void setScore(int playerScore){
		PlayerPrefs.SetInt (score, playerScore);
	}

	public static int getScore(){
		return PlayerPrefs.GetInt (score);
	}

	public static int getLevelCompleted(){
		return PlayerPrefs.GetInt (levelComp);
	}

	//set the stars for each level
	public static void setLevel1Star(int stars){
		// Star setters replace the stored count rather than keep the best: setLevel1Star(3) then
		// setLevel1Star(1) leaves 1, and any int, even a negative one, is stored as given.
		PlayerPrefs.SetInt (level1Star, stars);
	}

	public static void setLevel2Star(int stars){
		PlayerPrefs.SetInt (level2Star, stars);
	}

	public static void setLevel3Star(int stars){
		PlayerPrefs.SetInt (level3Star, stars);
	}

	public static void setLevel4Star(int stars){
		PlayerPrefs.SetInt (level4Star, stars);
	}

	public static void setLevel5Star(int stars){
		PlayerPrefs.SetInt (level5Star, stars);
	}

	public static void setLevel6Star(int stars){
		PlayerPrefs.SetInt (level6Star, stars);
	}

	public static void setLevel7Star(int stars){
		PlayerPrefs.SetInt (level7Star, stars);
	}

	public static void setLevel8Star(int stars){
		PlayerPrefs.SetInt (level8Star, stars);
	}

	public static void setLevel9Star(int stars){
		PlayerPrefs.SetInt (level9Star, stars);
	}

	public static void setLevel10Star(int stars){
		PlayerPrefs.SetInt (level10Star, stars);
	}

	//get how many stars for each level
	public static int getLevel1Star(){
		// A level whose stars were never set reads 0, the same as one saved with 0 stars.
		return PlayerPrefs.GetInt (level1Star);
	}

	public static int getLevel2Star(){
		return PlayerPrefs.GetInt (level2Star);
	}

	public static int getLevel3Star(){
		return PlayerPrefs.GetInt (level3Star);
	}

	public static int getLevel4Star(){
		return PlayerPrefs.GetInt (level4Star);
	}

	public static int getLevel5Star(){
		return PlayerPrefs.GetInt (level5Star);
	}

	public static int getLevel6Star(){
		return PlayerPrefs.GetInt (level6Star);
	}

	public static int getLevel7Star(){
		return PlayerPrefs.GetInt (level7Star);
	}

	public static int getLevel8Star(){
		return PlayerPrefs.GetInt (level8Star);
	}

	public static int getLevel9Star(){
		return PlayerPrefs.GetInt (level9Star);
	}

	public static int getLevel10Star(){
		return PlayerPrefs.GetInt (level10Star);
	}
}
