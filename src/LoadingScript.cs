using UnityEngine;

/// <summary>
/// Script of "LoadingScene": loads the level group scene whose flag LevelSelectionScript set. The
/// other flags are only ever cleared.
/// </summary>
public class LoadingScript : MonoBehaviour {

	public static bool storeLoading, levelSelectLoading, gameStartLoading, storeGameLoading, mainGameLoading, storeMainLoading, backToMainLoading;
	public static bool levelIndianLoading, levelIndian2Loading, levelIndian3Loading;

	// Use this for initialization
	void Start () {
		if (levelIndianLoading) {
			Application.LoadLevel (ConstatntScript.level1to3SceneName);
		} else if (levelIndian2Loading) {
			Application.LoadLevel (ConstatntScript.level4to6SceneName);
		} else if (levelIndian3Loading) {
			Application.LoadLevel (ConstatntScript.level7to10SceneName);
		}
	}
}
