/*
 * While popEnable is true, shows a column of seven image buttons near the right edge of the
 * screen; clicking one stores its image, sets the static ammoNum to that button's index from 0 to
 * 6 and hides the column. WaterGunScript reads ammoNum to pick splash prefabs and sounds, and
 * PopEnable shows the column again.
 */
using UnityEngine;

public class WeaponPopup : MonoBehaviour 
{
	public Texture2D popImage1;
	public Texture2D popImage2;
	public Texture2D popImage3;
	public Texture2D popImage4;
	public Texture2D popImage5;
	public Texture2D popImage6;
	public Texture2D popImage7;

	private Texture2D itemTexture;

	public float popWidth;
	public float popHeight;

	public bool popEnable;

	/// <summary>
	/// Static so other scripts read the choice without a reference; Start resets it to 0, the first
	/// button.
	/// </summary>
	public static int ammoNum;

	void Start () 
	{
		itemTexture = popImage1;
		ammoNum = 0;
	}

	void Update ()
	{
	}

	void OnGUI()
	{
		// Nothing is drawn while popEnable is false; the field is public, so the Inspector can
		// also set it.
		if(popEnable)
		{
			// Buttons are popHeight tall and stacked without gaps, centred vertically: with screen
			// height 800 and popHeight 80 the tops run 120, 200 up to 600, so the column spans 120
			// to 680. x is (width - popWidth)/1.05, e.g. (1000 - 100)/1.05 ≈ 857.
			Rect butPos = new Rect(((Screen.width - popWidth)/1.05f), ((Screen.height - popHeight*7)/2), popWidth, popHeight);
			
			if (GUI.Button(butPos, popImage1, string.Empty))
			{
				popEnable = false;
				itemTexture = popImage1;
				ammoNum = 0;
			}
			
			butPos = new Rect(((Screen.width - popWidth)/1.05f), ((Screen.height - popHeight*5)/2), popWidth, popHeight);
			
			if (GUI.Button(butPos, popImage2, string.Empty))
			{
				popEnable = false;
				itemTexture = popImage2;
				ammoNum = 1;
			}
			
			butPos = new Rect(((Screen.width - popWidth)/1.05f), ((Screen.height - popHeight*3)/2), popWidth, popHeight);
			
			if (GUI.Button(butPos, popImage3, string.Empty))
			{
				popEnable = false;
				itemTexture = popImage3;
				ammoNum = 2;
			}
			
			butPos = new Rect(((Screen.width - popWidth)/1.05f), ((Screen.height - popHeight)/2), popWidth, popHeight);
			
			if (GUI.Button(butPos, popImage4, string.Empty))
			{
				popEnable = false;
				itemTexture = popImage4;
				ammoNum = 3;
			}
			
			butPos = new Rect(((Screen.width - popWidth)/1.05f), ((Screen.height - popHeight)/2)+popHeight, popWidth, popHeight);
			
			if (GUI.Button(butPos, popImage5, string.Empty))
			{
				popEnable = false;
				itemTexture = popImage5;
				ammoNum = 4;
			}
			
			butPos = new Rect(((Screen.width - popWidth)/1.05f), ((Screen.height - popHeight)/2)+popHeight*2, popWidth, popHeight);
			
			if (GUI.Button(butPos, popImage6, string.Empty))
			{
				popEnable = false;
				itemTexture = popImage6;
				ammoNum = 5;
			}
			
			butPos = new Rect(((Screen.width - popWidth)/1.05f), ((Screen.height - popHeight)/2)+popHeight*3, popWidth, popHeight);
			
			if (GUI.Button(butPos, popImage7, string.Empty))
			{
				popEnable = false;
				itemTexture = popImage7;
				ammoNum = 6;
			}
		}
	}

	public void PopEnable()
	{
		popEnable = true;
	}
}
