using UnityEngine;

/// <summary>
/// Script of "MaximoLoadingScene": loads the scene of the flag MexicanLevelScript set, one scene
/// per level and "MaximoMainScene" for backToMainLoading. levelSelectLoading and mainGameLoading
/// are only ever cleared.
/// </summary>
public class MaximoLoadingScript : MonoBehaviour {

	public static bool levelSelectLoading, mainGameLoading, backToMainLoading;
	public static bool levelLoading, level2Loading, level3Loading, level4Loading, level5Loading,
					   level6Loading, level7Loading, level8Loading, level9Loading, level10Loading;

	// Use this for initialization
	void Start () {
		if (levelLoading) {
			Application.LoadLevel ("MaximoLevel1Scene");
		} else if (level2Loading) {
			Application.LoadLevel ("MaximoLevel2Scene");
		} else if (level3Loading) {
			Application.LoadLevel ("MaximoLevel3Scene");
		} else if (level4Loading) {
			Application.LoadLevel ("MaximoLevel4Scene");
		} else if (level5Loading) {
			Application.LoadLevel ("MaximoLevel5Scene");
		} else if (level6Loading) {
			Application.LoadLevel ("MaximoLevel6Scene");
		} else if (level7Loading) {
			Application.LoadLevel ("MaximoLevel7Scene");
		} else if (level8Loading) {
			Application.LoadLevel ("MaximoLevel8Scene");
		} else if (level9Loading) {
			Application.LoadLevel ("MaximoLevel9Scene");
		} else if (level10Loading) {
			Application.LoadLevel ("MaximoLevel10Scene");
		} else if (backToMainLoading) {
			Application.LoadLevel ("MaximoMainScene");
		}
	}
}
