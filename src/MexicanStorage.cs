/*
 * Keeps player progress in PlayerPrefs and mirrors part of it in static fields, so any script can
 * read or write it without holding an instance. Start fills the cached fields from PlayerPrefs
 * when the component first runs. Each setter writes PlayerPrefs, and the non-star setters also
 * update their cached field. Every getter reads PlayerPrefs again rather than the cached field. A
 * key that was never written reads back as 0 from GetInt.
 */
using UnityEngine;

public class MexicanStorage : MonoBehaviour {
	/// <summary>
	/// Cached copies; they hold only what Start or the setters last loaded or wrote, so they can
	/// trail PlayerPrefs if another path changes it.
	/// </summary>
	public static int player_score;
	public static int player_number;
	public static string name_of_game;
	public static int character_bought;
	public static int highest_score;
	public static int level_completed;
	public static int level1StarCount;
	public static int level2StarCount;
	public static int level3StarCount;
	public static int level4StarCount;
	public static int level5StarCount;
	public static int level6StarCount;
	public static int level7StarCount;
	public static int level8StarCount;
	public static int level9StarCount;
	public static int level10StarCount;
	
	/// <summary>
	/// PlayerPrefs key names; changing one leaves values already saved under the old key
	/// unreachable.
	/// </summary>
	static string score = "MaximoScore";
	static string playerNum = "MaximoPlayerNum";
	static string gameName = "MaximoGameName";
	static string charBought = "Maximo_CharacterBought";
	static string levelComp = "MaximoLevelCompleted";
	static string level1Star = "MaximoLevel1Star";
	static string level2Star = "MaximoLevel2Star";
	static string level3Star = "MaximoLevel3Star";
	static string level4Star = "MaximoLevel4Star";
	static string level5Star = "MaximoLevel5Star";
	static string level6Star = "MaximoLevel6Star";
	static string level7Star = "MaximoLevel7Star";
	static string level8Star = "MaximoLevel8Star";
	static string level9Star = "MaximoLevel9Star";
	static string level10Star = "MaximoLevel10Star";
	
	// Use this for initialization
	void Start () {
		player_score = PlayerPrefs.GetInt (score);
		player_number = PlayerPrefs.GetInt (playerNum);
		name_of_game = PlayerPrefs.GetString (gameName);
		character_bought =PlayerPrefs.GetInt (charBought);
		// The high score key is built from the current scene's name, so each scene keeps its own
		// best score.
		highest_score = PlayerPrefs.GetInt (Application.loadedLevelName + "_highscore");
		level_completed = PlayerPrefs.GetInt (levelComp);
	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate () {
	}
	//player_score = before this game
	public static void setScore(int playerScore){
		PlayerPrefs.SetInt (score, playerScore);
		player_score = playerScore;
	}
	
	/// <summary>
	/// Reads PlayerPrefs directly, so it reflects writes made anywhere, even when player_score was
	/// not updated.
	/// </summary>
	public static int getScore(){
		return PlayerPrefs.GetInt (score);
	}
	
	
	//player_1_or_2 = 0 or 1
	public static void setPlayerNum(int num){
		PlayerPrefs.SetInt (playerNum, num);
		player_number = num;
	}
	
	
	public static int getPlayerNum(){
		return PlayerPrefs.GetInt (playerNum);
	}
	
	//name of current game
	public static void setGameName(string nameGame){
		PlayerPrefs.SetString (gameName, nameGame);
		name_of_game = nameGame;
	}
	
	public static string getGameName(){
		return PlayerPrefs.GetString (gameName);
	}
	
	//character_bought = int for character
	public static void setCharBought(int charNum){
		PlayerPrefs.SetInt (charBought, charNum);
		character_bought = charNum;
	}
	
	public static int getCharBought(){
		return PlayerPrefs.GetInt (charBought);
	}
	
	//level_completed = int before current level compeleted
	public static void setLevelCompleted(int level){
		PlayerPrefs.SetInt (levelComp, level);
		level_completed = level;
	}
	
	public static int getLevelCompleted(){
		return PlayerPrefs.GetInt (levelComp);
	}
	
	public void OnApplicationQuit(){
	}
	
	
	/// <summary>
	/// Stores a score only when it beats the saved best for the current scene. With 120 saved, 150
	/// is written and 120 or 100 leaves it unchanged. The highest_score field is not refreshed
	/// here.
	/// </summary>
	public static void updateScore(int currentScore){
		int currentHighScore  = PlayerPrefs.GetInt (Application.loadedLevelName +"_highscore");
		if(currentScore <= currentHighScore){
			return;
		}	
		PlayerPrefs.SetInt (Application.loadedLevelName + "_highscore", currentScore);	
	}
	
	//set the stars for each level
	public static void setLevel1Star(int level1StarCount){
		// The parameter has the same name as the static field and hides it, so only PlayerPrefs
		// changes; level1StarCount catches up on the next getLevel1Star call. The same holds for
		// the other star setters.
		PlayerPrefs.SetInt (level1Star, level1StarCount);
	}
	
	public static void setLevel2Star(int level2StarCount){
		PlayerPrefs.SetInt (level2Star, level2StarCount);
	}
	
	public static void setLevel3Star(int level3StarCount){
		PlayerPrefs.SetInt (level3Star, level3StarCount);
	}
	
	public static void setLevel4Star(int level4StarCount){
		PlayerPrefs.SetInt (level4Star, level4StarCount);
	}
	
	public static void setLevel5Star(int level5StarCount){
		PlayerPrefs.SetInt (level5Star, level5StarCount);
	}
	
	public static void setLevel6Star(int level6StarCount){
		PlayerPrefs.SetInt (level6Star, level6StarCount);
	}
	public static void setLevel7Star(int level7StarCount){
		PlayerPrefs.SetInt (level7Star, level7StarCount);
	}
	
	public static void setLevel8Star(int level8StarCount){
		PlayerPrefs.SetInt (level8Star, level8StarCount);
	}
	
	public static void setLevel9Star(int level9StarCount){
		PlayerPrefs.SetInt (level9Star, level9StarCount);
	}
	
	public static void setLevel10Star(int level10StarCount){
		PlayerPrefs.SetInt (level10Star, level10StarCount);
	}
	
	//get how many stars for each level
	public static int getLevel1Star(){
		// Each star getter refreshes its cached field from PlayerPrefs before returning it.
		level1StarCount = PlayerPrefs.GetInt (level1Star);
		return level1StarCount;
	}
	
	public static int getLevel2Star(){
		level2StarCount = PlayerPrefs.GetInt (level2Star);
		return level2StarCount;
	}
	
	public static int getLevel3Star(){
		level3StarCount = PlayerPrefs.GetInt (level3Star);
		return level3StarCount;
	}
	
	public static int getLevel4Star(){
		level4StarCount = PlayerPrefs.GetInt (level4Star);
		return level4StarCount;
	}
	
	public static int getLevel5Star(){
		level5StarCount = PlayerPrefs.GetInt (level5Star);
		return level5StarCount;
	}
	
	public static int getLevel6Star(){
		level6StarCount = PlayerPrefs.GetInt (level6Star);
		return level6StarCount;
	}
	public static int getLevel7Star(){
		level7StarCount = PlayerPrefs.GetInt (level7Star);
		return level7StarCount;
	}
	
	public static int getLevel8Star(){
		level8StarCount = PlayerPrefs.GetInt (level8Star);
		return level8StarCount;
	}
	public static int getLevel9Star(){
		level9StarCount = PlayerPrefs.GetInt (level9Star);
		return level9StarCount;
	}
	
	public static int getLevel10Star(){
		level10StarCount = PlayerPrefs.GetInt (level10Star);
		return level10StarCount;
	}
	
	//these methods will completely clear data!!
	public static void ClearAllData(){
		// Deletes every PlayerPrefs key, including ones this class does not define; the static
		// fields keep their values until they are set or read again.
		PlayerPrefs.DeleteAll();
	}
}
