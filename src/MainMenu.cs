using UnityEngine;

/// <summary>
/// The egg game's main menu state: isLoading is cleared by LevelSelectionScript on entry.
/// </summary>
public class MainMenu : MonoBehaviour {

	public static bool isLoading;
}
