using UnityEngine;

/// <summary>
/// The rabbit game's main scene state: isLoading is cleared by MexicanLevelScript on entry.
/// </summary>
public class MaximoMainScene : MonoBehaviour {

	public static bool isLoading;
}
