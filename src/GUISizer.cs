using UnityEngine;

/// <summary>
/// Scales IMGUI laid out for a 1280 x 720 screen to the real screen. Each BeginGUI needs an
/// EndGUI, which puts the previous matrix back.
/// </summary>
public static class GUISizer {

	private const float referenceWidth = 1280f;
	private const float referenceHeight = 720f;
	private static Matrix4x4 previousMatrix;

	public static void BeginGUI () {
		previousMatrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / referenceWidth, Screen.height / referenceHeight, 1.0f));
	}

	public static void EndGUI () {
		GUI.matrix = previousMatrix;
	}
}
