/*
 * Sets the level's countdown and point target in Start. Every frame after that it advances a
 * seconds counter, switches scene when the target is beaten or the time runs out, and writes the
 * score, the level and an mm:ss time to UI text.
 */
using UnityEngine;
using UnityEngine.UI;

public class WackDisplayScript : MonoBehaviour {
    public Text scoreText;
    public Text levelText;
    public Text timmerText;
	/// <summary>
	/// This field is public, so a nonzero inspector value starts the clock part of the way through.
	/// </summary>
	public float startTime;
	private int restSeconds;
	private int roundedRestSeconds;
	private int displaySeconds;
	private int displayMinutes;
	private int guiTime;
	public static int countDownSeconds;
	public static int pointsLimit;

	// Use this for initialization
	void Start () { 
		// Levels of 0 or below become 1. A level above 10 matches no branch and leaves both
		// statics at their previous values, which carry across scenes because they are static.
		if(LevelSelector.level <= 0) {
			LevelSelector.level = 1;
			}
		

		if(LevelSelector.level == 1){
			countDownSeconds = WackConstants.level1CountDownSeconds;
			pointsLimit = WackConstants.Level1PointsLimit;
		}
		if(LevelSelector.level == 2){
			countDownSeconds = WackConstants.level2CountDownSeconds;
			pointsLimit = WackConstants.Level2PointsLimit;
		}
		if(LevelSelector.level == 3){
			countDownSeconds = WackConstants.level3CountDownSeconds;
			pointsLimit = WackConstants.Level3PointsLimit;
		}
		if(LevelSelector.level == 4){
			countDownSeconds = WackConstants.level4CountDownSeconds;
			pointsLimit = WackConstants.Level4PointsLimit;
		}
		if(LevelSelector.level == 5){
			countDownSeconds = WackConstants.level5CountDownSeconds;
			pointsLimit = WackConstants.Level5PointsLimit;
		}
		if(LevelSelector.level == 6){
			countDownSeconds = WackConstants.level6CountDownSeconds;
			pointsLimit = WackConstants.Level6PointsLimit;
		}
		if(LevelSelector.level == 7){
			countDownSeconds = WackConstants.level7CountDownSeconds;
			pointsLimit = WackConstants.Level7PointsLimit;
		}
		if(LevelSelector.level == 8){
			countDownSeconds = WackConstants.level8CountDownSeconds;
			pointsLimit = WackConstants.Level8PointsLimit;
		}
		if(LevelSelector.level == 9){
			countDownSeconds = WackConstants.level9CountDownSeconds;
			pointsLimit = WackConstants.Level9PointsLimit;
		}
		if(LevelSelector.level == 10){
			countDownSeconds = WackConstants.level10CountDownSeconds;
			pointsLimit = WackConstants.Level10PointsLimit;
		}
}
	

	// Update is called once per frame
	void Update () {
		// The test is strictly greater: with a limit of 100, a score of 101 loads scene 5.
		if (WaterGunScript.points > pointsLimit) {
			Application.LoadLevel (5);
		}
		startTime += Time.deltaTime * 1;
		// Truncation makes the remaining time drop once per whole second elapsed; with 180 s, 2.7
		// s in gives restSeconds 178.
		guiTime = (int) startTime;
        print(guiTime);
        restSeconds = countDownSeconds - guiTime;
		if (restSeconds == 0) {
			Application.LoadLevel (6);
		}
		roundedRestSeconds = Mathf.CeilToInt (restSeconds);
		restSeconds = roundedRestSeconds;
		// For 185 remaining seconds this yields 3 and 5, which are formatted as 03:05.
		displaySeconds = roundedRestSeconds % 60;
		displayMinutes = roundedRestSeconds / 60;
		string countDown = string.Format("{0:00}:{1:00}",displayMinutes, displaySeconds);
        
    
        scoreText.text = "Score:" + WaterGunScript.points;
        levelText.text = "Level:" + LevelSelector.level;
        timmerText.text = countDown;
    }
}
