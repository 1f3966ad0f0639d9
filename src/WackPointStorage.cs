/*
 * Saves and loads the player's points and level in PlayerPrefs under fixed keys.
 */
using UnityEngine;

public class WackPointStorage : MonoBehaviour {

	private static string wackPoints = "WackPoints";
	private static string wackLevel = "WackLevel";
	private static string wackGameName = "WackGameName";
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	public static void setPoints(int playerPoints){
		PlayerPrefs.SetInt (wackPoints, playerPoints);
	}

	public static int getPoints(){
		// PlayerPrefs.GetInt returns 0 for a key never saved, so points and level read as 0 until
		// set.
		return PlayerPrefs.GetInt (wackPoints);
	}

	public static void setLevel(int playerLevel){
		PlayerPrefs.SetInt (wackLevel, playerLevel);
	}

	public static int getLevel(){
		return PlayerPrefs.GetInt (wackLevel);
	}

}
