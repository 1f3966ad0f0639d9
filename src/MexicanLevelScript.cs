/*
 * Shows a ten-tile level picker built from saved progress, and hands off to a loading scene when a
 * tile or the back button is pressed. Start reads the highest completed level and the star counts
 * of unlocked levels from MexicanStorage into private fields, and clears the static loading flags
 * on MaximoLoadingScript. OnGUI redraws the screen on each GUI event from those fields: locked
 * tiles, clickable unlocked tiles with zero to three stars, lock overlays, and a back button. A
 * tile click sets shared static state (the chosen level, isLoading and one loading flag), and
 * SoundTimer switches scenes after the selection sound has had time to play.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The object needs an AudioSource, because each tile click fetches one with GetComponent and calls
/// Stop and PlayOneShot on it. All textures and clips are assigned in the Inspector, and the tile
/// textures' pixel sizes feed directly into the layout arithmetic in OnGUI.
/// </summary>
public class MexicanLevelScript : MonoBehaviour {
	/// <summary>
	/// Drawn stretched over the whole screen, behind everything else, while the picker is showing.
	/// </summary>
	public Texture2D levelSelectBackground;
	/// <summary>
	/// Each levelNBackground is both the locked-tile image and the button image for level N, and
	/// its width and height set that tile's rectangle and the column spacing. levelLock is drawn
	/// over locked tiles. The two star textures fill each unlocked tile's three star slots.
	/// loadingScreen replaces the whole picker once isLoading is set. backButton's size sets the
	/// back button's rectangle.
	/// </summary>
	public Texture2D level1Background,
										level2Background,
										level3Background,
										level4Background,
										level5Background,
										level6Background,
										level7Background,
										level8Background,
										level9Background,
										level10Background,
										levelLock,
										blankStarTexture,
										filledStarTexture,
										loadingScreen, backButton;

	/// <summary>
	/// Highest level the player has finished, as returned by MexicanStorage in Start. The values 0
	/// and 1 both unlock only level 1. A value outside 0 to 10 matches no branch in Start, so every
	/// active flag keeps its default of false and all ten tiles show as locked.
	/// </summary>
	private int  levelCompleted;
	/// <summary>
	/// levelNActive is true when level N can be chosen. Start sets these so the unlocked levels
	/// always form a run from 1 up to some k. OnGUI uses them to choose between a button with stars
	/// and a locked tile with a lock overlay.
	/// </summary>
	private bool level1Active, 
				 level2Active,
				 level3Active,
				 level4Active,
				 level5Active,
				 level6Active,
				 level7Active,
				 level8Active,
				 level9Active,
				 level10Active;
	/// <summary>
	/// Stars earned per level, read only for unlocked levels. OnGUI draws a star row only for the
	/// values 0 to 3; any other value draws no stars for that tile. Locked levels keep the default
	/// 0 but are never drawn with stars.
	/// </summary>
	private int  level1StarCount,
				 level2StarCount,
				 level3StarCount,
				 level4StarCount,
				 level5StarCount,
				 level6StarCount,
				 level7StarCount,
				 level8StarCount,
				 level9StarCount,
				 level10StarCount;

	/// <summary>
	/// Static, so every instance shares one value and it survives a scene load; Start clears it for
	/// that reason. While it is true, OnGUI draws only the loading screen. That also removes every
	/// button, so a second click cannot start another load.
	/// </summary>
	public static bool isLoading = false;
	/// <summary>
	/// levelNSelected is played once through the object's AudioSource when tile N is clicked.
	/// SoundTimer's 2.5 second wait gives it time to be heard before the scene changes.
	/// </summary>
	public AudioClip level1Selected, 
					 level2Selected,
					 level3Selected,
					 level4Selected,
					 level5Selected,
					 level6Selected,
					 level7Selected,
					 level8Selected,
					 level9Selected,
					 level10Selected;

	/// <summary>
	/// Unity runs this once before the first OnGUI call, so every field OnGUI reads is set before
	/// anything is drawn.
	/// </summary>
	void Start () {
		// Asks Unity to release assets no longer referenced by anything, such as leftovers from
		// the scene that led here.
		Resources.UnloadUnusedAssets();
		// Static flags outlive the scene that set them, so both isLoading flags are reset here. If
		// this class's flag were left true, OnGUI would show only the loading image.
		MaximoMainScene.isLoading = false;
		isLoading = false;
		// Read once per scene start. Progress saved while this screen is open is not shown until
		// the scene is started again.
		levelCompleted = MexicanStorage.getLevelCompleted ();

		// Every loading flag is cleared, so that the only one true when MaximoLoadingScene is
		// entered is the one set by the next tile click or by the back button.
		MaximoLoadingScript.levelSelectLoading = false;
		MaximoLoadingScript.mainGameLoading = false;
		MaximoLoadingScript.backToMainLoading = false;

		// Level 1's flag is named levelLoading rather than level1Loading, and tile 1's click
		// handler sets this same field.
		MaximoLoadingScript.levelLoading = false;
		MaximoLoadingScript.level2Loading = false;
		MaximoLoadingScript.level3Loading = false;
		MaximoLoadingScript.level4Loading = false;
		MaximoLoadingScript.level5Loading = false;
		MaximoLoadingScript.level6Loading = false;
		MaximoLoadingScript.level7Loading = false;
		MaximoLoadingScript.level8Loading = false;
		MaximoLoadingScript.level9Loading = false;
		MaximoLoadingScript.level10Loading = false;

		// Unlocks the first levelCompleted levels and reads their stars, with 0 treated as 1 so
		// that level 1 is open on a fresh save. For example, levelCompleted 4 makes levels 1 to 4
		// active, leaves 5 to 10 locked and reads four star counts. Each branch writes all ten
		// flags, so a change to one branch must keep that full list.
		if(levelCompleted == 0 || levelCompleted == 1)
		{
			level1Active = true;
			level2Active = false;
			level3Active = false;
			level4Active = false;
			level5Active = false;
			level6Active = false;
			level7Active = false;
			level8Active = false;
			level9Active = false;
			level10Active = false;

			// Only the stars of unlocked levels are fetched. The other star fields keep the value
			// they already hold, which is 0 on a fresh component.
			level1StarCount = MexicanStorage.getLevel1Star ();
		}
		else if(levelCompleted == 2)
		{
			level1Active = true;
			level2Active = true;
			level3Active = false;
			level4Active = false;
			level5Active = false;
			level6Active = false;
			level7Active = false;
			level8Active = false;
			level9Active = false;
			level10Active = false;

			level1StarCount = MexicanStorage.getLevel1Star ();
			level2StarCount = MexicanStorage.getLevel2Star ();
		}
		else if(levelCompleted == 3)
		{
			level1Active = true;
			level2Active = true;
			level3Active = true;
			level4Active = false;
			level5Active = false;
			level6Active = false;
			level7Active = false;
			level8Active = false;
			level9Active = false;
			level10Active = false;
			
			level1StarCount = MexicanStorage.getLevel1Star ();
			level2StarCount = MexicanStorage.getLevel2Star ();
			level3StarCount = MexicanStorage.getLevel3Star ();
		}
		else if(levelCompleted == 4)
		{
			level1Active = true;
			level2Active = true;
			level3Active = true;
			level4Active = true;
			level5Active = false;
			level6Active = false;
			level7Active = false;
			level8Active = false;
			level9Active = false;
			level10Active = false;
			
			level1StarCount = MexicanStorage.getLevel1Star ();
			level2StarCount = MexicanStorage.getLevel2Star ();
			level3StarCount = MexicanStorage.getLevel3Star ();
			level4StarCount = MexicanStorage.getLevel4Star ();
		}
		else if(levelCompleted == 5)
		{
			level1Active = true;
			level2Active = true;
			level3Active = true;
			level4Active = true;
			level5Active = true;
			level6Active = false;
			level7Active = false;
			level8Active = false;
			level9Active = false;
			level10Active = false;
			
			level1StarCount = MexicanStorage.getLevel1Star ();
			level2StarCount = MexicanStorage.getLevel2Star ();
			level3StarCount = MexicanStorage.getLevel3Star ();
			level4StarCount = MexicanStorage.getLevel4Star ();
			level5StarCount = MexicanStorage.getLevel5Star ();
		}
		else if(levelCompleted == 6)
		{
			level1Active = true;
			level2Active = true;
			level3Active = true;
			level4Active = true;
			level5Active = true;
			level6Active = true;
			level7Active = false;
			level8Active = false;
			level9Active = false;
			level10Active = false;
			
			level1StarCount = MexicanStorage.getLevel1Star ();
			level2StarCount = MexicanStorage.getLevel2Star ();
			level3StarCount = MexicanStorage.getLevel3Star ();
			level4StarCount = MexicanStorage.getLevel4Star ();
			level5StarCount = MexicanStorage.getLevel5Star ();
			level6StarCount = MexicanStorage.getLevel6Star ();
		}
		else if(levelCompleted == 7)
		{
			level1Active = true;
			level2Active = true;
			level3Active = true;
			level4Active = true;
			level5Active = true;
			level6Active = true;
			level7Active = true;
			level8Active = false;
			level9Active = false;
			level10Active = false;
			
			level1StarCount = MexicanStorage.getLevel1Star ();
			level2StarCount = MexicanStorage.getLevel2Star ();
			level3StarCount = MexicanStorage.getLevel3Star ();
			level4StarCount = MexicanStorage.getLevel4Star ();
			level5StarCount = MexicanStorage.getLevel5Star ();
			level6StarCount = MexicanStorage.getLevel6Star ();
			level7StarCount = MexicanStorage.getLevel7Star ();
		}
		else if(levelCompleted == 8)
		{
			level1Active = true;
			level2Active = true;
			level3Active = true;
			level4Active = true;
			level5Active = true;
			level6Active = true;
			level7Active = true;
			level8Active = true;
			level9Active = false;
			level10Active = false;
			
			level1StarCount = MexicanStorage.getLevel1Star ();
			level2StarCount = MexicanStorage.getLevel2Star ();
			level3StarCount = MexicanStorage.getLevel3Star ();
			level4StarCount = MexicanStorage.getLevel4Star ();
			level5StarCount = MexicanStorage.getLevel5Star ();
			level6StarCount = MexicanStorage.getLevel6Star ();
			level7StarCount = MexicanStorage.getLevel7Star ();
			level8StarCount = MexicanStorage.getLevel8Star ();
		}
		else if(levelCompleted == 9)
		{
			level1Active = true;
			level2Active = true;
			level3Active = true;
			level4Active = true;
			level5Active = true;
			level6Active = true;
			level7Active = true;
			level8Active = true;
			level9Active = true;
			level10Active = false;
			
			level1StarCount = MexicanStorage.getLevel1Star ();
			level2StarCount = MexicanStorage.getLevel2Star ();
			level3StarCount = MexicanStorage.getLevel3Star ();
			level4StarCount = MexicanStorage.getLevel4Star ();
			level5StarCount = MexicanStorage.getLevel5Star ();
			level6StarCount = MexicanStorage.getLevel6Star ();
			level7StarCount = MexicanStorage.getLevel7Star ();
			level8StarCount = MexicanStorage.getLevel8Star ();
			level9StarCount = MexicanStorage.getLevel9Star ();
		}
		else if(levelCompleted == 10)
		{
			level1Active = true;
			level2Active = true;
			level3Active = true;
			level4Active = true;
			level5Active = true;
			level6Active = true;
			level7Active = true;
			level8Active = true;
			level9Active = true;
			level10Active = true;
			
			level1StarCount = MexicanStorage.getLevel1Star ();
			level2StarCount = MexicanStorage.getLevel2Star ();
			level3StarCount = MexicanStorage.getLevel3Star ();
			level4StarCount = MexicanStorage.getLevel4Star ();
			level5StarCount = MexicanStorage.getLevel5Star ();
			level6StarCount = MexicanStorage.getLevel6Star ();
			level7StarCount = MexicanStorage.getLevel7Star ();
			level8StarCount = MexicanStorage.getLevel8Star ();
			level9StarCount = MexicanStorage.getLevel9Star ();
			level10StarCount = MexicanStorage.getLevel10Star ();
		}

		// Logs the real screen size, which is the input to every Screen.width and Screen.height
		// term in OnGUI's layout arithmetic.
		print ("Screen W H :" + Screen.width + " " + Screen.height);
	}

	void FixedUpdate () {
	}

	/// <summary>
	/// Immediate-mode GUI: Unity calls this for every GUI event, and each call rebuilds the whole
	/// screen from the fields set in Start, so nothing drawn is kept between calls. Call order is
	/// stacking order: background, then locked tiles, then unlocked buttons with stars, then lock
	/// overlays, then the back button.
	/// </summary>
	void OnGUI()
	{
		// Once a tile or the back button sets isLoading, the next call takes the else branch and
		// none of the buttons below exist any more.
		if (!isLoading) 
		{
			// Stretches the background to the full Screen size. It is drawn ahead of the
			// BeginGUI/EndGUI pair that wraps the rest of the layout.
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), levelSelectBackground);

			// Paired with GUISizer.EndGUI at the end of this branch. Any new control belongs
			// between the two calls.
			GUISizer.BeginGUI();

			// Locked tiles come first and use the same rectangles as the buttons below, so the
			// lock overlays drawn later land on top of them.
			if (!level1Active) 
			{
				// Grid column 1. Columns are spaced a tile width plus 15 apart. With Screen.width
				// 1280 and a 200-pixel tile, x is 256 - 100 + 15 = 171 for column 1, 256 + 100 +
				// 30 = 386 for column 2, and 256 + 200 + 100 + 45 = 601 for column 3.
				// Screen.width/5 is integer division, so a width of 1283 also gives 256. Row 1's y
				// is Screen.height/5 - 90.
				GUI.DrawTexture (new Rect (Screen.width/5 - (level1Background.width/2) + 15, Screen.height/5 - 90, level1Background.width, level1Background.height), level1Background);
			} 
			
			if (!level2Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 + (level2Background.width/2) + 30, Screen.height/5 - 90, level2Background.width, level2Background.height), level2Background);
			}
			
			if (!level3Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 + level3Background.width + (level3Background.width/2)+ 45, Screen.height/5 - 90, level3Background.width, level3Background.height), level3Background);
			}
			
			if (!level4Active) 
			{
				// Row 2 reuses the three column formulas with y = Screen.height/4 + 15. At a
				// height of 720 that is 195, while row 1 sits at 144 - 90 = 54.
				GUI.DrawTexture (new Rect (Screen.width/5 - (level4Background.width/2) + 15, (Screen.height/4) + 15 , level4Background.width, level4Background.height), level4Background);
			}
			
			if (!level5Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 + (level5Background.width/2) + 30, (Screen.height/4) + 15, level5Background.width, level5Background.height), level5Background);
			}
			
			if (!level6Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 + level6Background.width + (level6Background.width/2)+ 45, (Screen.height/4) + 15, level6Background.width, level6Background.height), level6Background);
			}
			
			if (!level7Active) 
			{
				// Row 3 uses y = Screen.height/3 + 85, which is 325 at a height of 720.
				GUI.DrawTexture (new Rect (Screen.width/5 - (level7Background.width/2) + 15, (Screen.height/3) + 85, level7Background.width, level7Background.height), level7Background);
			}
			
			if (!level8Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 + (level8Background.width/2) + 30, (Screen.height/3) + 85, level8Background.width, level8Background.height), level8Background);
			}
			
			if (!level9Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 + level9Background.width + (level9Background.width/2)+ 45, (Screen.height/3) + 85, level9Background.width, level9Background.height), level9Background);
			}

			if (!level10Active) 
			{
				// Level 10 sits alone in the middle column, on a fourth row at Screen.height/2 +
				// 75, which is 435 at a height of 720.
				GUI.DrawTexture (new Rect (Screen.width/5 + (level10Background.width/2) + 30, (Screen.height/2) + 75 , level10Background.width, level10Background.height), level10Background);
			}

			// Each unlocked level gets a button plus a row of three stars. GUI.Button returns true
			// only on the event in which a click completes, so the block inside runs once per
			// click.
			if (level1Active) 
			{
				// The locked and unlocked tile for the same level share one rectangle. Each
				// block computes its own x, so changing one position means changing the other.
				if (GUI.Button (new Rect (Screen.width/5 - (level1Background.width/2) + 15, Screen.height/5 - 90, level1Background.width, level1Background.height), level1Background, "")) 
				{
					// A static field on MexicanShootScript, so the chosen number outlives the
					// scene change that SoundTimer triggers.
					MexicanShootScript.level = 1;
					// Set at once so that, during the 2.5 second wait before the scene loads,
					// OnGUI shows the loading image and no other tile can be clicked.
					isLoading = true;
					// Looks the object up by name on every click, so renaming it in the scene
					// stops this line from finding it.
					Destroy (GameObject.Find("MainMenu"));
					// Stopping first silences anything this AudioSource is already playing, so the
					// selection clip is the only sound it plays.
					GetComponent<AudioSource>().Stop ();
					GetComponent<AudioSource>().PlayOneShot(level1Selected);
					// Of the ten level flags on MaximoLoadingScript, only this one is set, since
					// Start cleared them all.
					MaximoLoadingScript.levelLoading = true;
					// The scene change is left to SoundTimer so the clip can play; StartCoroutine
					// returns right away and OnGUI carries on drawing.
					StartCoroutine(SoundTimer());
				}

				// Star row for level 1, with three slots filled from the left. Each slot is
				// filledStarTexture.width/3 - 10 wide, so a 120-pixel texture gives 30-pixel
				// stars. Slot x is Screen.width/4 - width/2 plus 0, 34 or 66, so with Screen.width
				// 1280 the slots start at 260, 294 and 326. Counts other than 0 to 3 match no
				// branch and draw nothing.
				if (level1StarCount == 3) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2), Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2) + 34, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2) + 66, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
				} 
				else if (level1StarCount == 2) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2), Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2) + 34, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					// Empty slots put blankStarTexture's own size into the same formula. A mixed
					// row therefore lines up only if the two star textures are the same size.
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 66, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level1StarCount == 1) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2), Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 34, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 66, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level1StarCount == 0) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2), Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 34, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 66, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
			}

			if (level2Active) 
			{
				// Same handler pattern as level 1; only the level number, the clip and the loading
				// flag change. This rectangle must match the one drawn for locked level 2 earlier.
				if (GUI.Button (new Rect (Screen.width/5 + (level2Background.width/2) + 30, Screen.height/5 - 90, level2Background.width, level2Background.height), level2Background, "")) 
				{
					MexicanShootScript.level = 2;
					isLoading = true;
					Destroy (GameObject.Find("MainMenu"));
					GetComponent<AudioSource>().Stop ();
					GetComponent<AudioSource>().PlayOneShot(level2Selected);
					MaximoLoadingScript.level2Loading = true;
					StartCoroutine(SoundTimer());
				}

				if (level2StarCount == 3) 
				{
					// Middle-column stars start at Screen.width/4 + width/3 + 40 and step by 30.
					// With Screen.width 1280 and a 120-pixel star texture, that gives 320 + 40 +
					// 40 = 400, then 430 and 460. Stars are anchored to a quarter of the screen
					// width while tiles use a fifth, so a star row's offset from its tile changes
					// with screen width. Check both when adjusting either.
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 70, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 100, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
				} 
				else if (level2StarCount == 2) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 70, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level2StarCount == 1) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 70, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level2StarCount == 0) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 40, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 70, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
			}

			if (level3Active) 
			{
				if (GUI.Button (new Rect (Screen.width/5 + level3Background.width + (level3Background.width/2) + 45, Screen.height/5 - 90, level3Background.width, level3Background.height), level3Background, "")) 
				{
					MexicanShootScript.level = 3;
					isLoading = true;
					Destroy (GameObject.Find("MainMenu"));
					GetComponent<AudioSource>().Stop ();
					GetComponent<AudioSource>().PlayOneShot(level3Selected);
					MaximoLoadingScript.level3Loading = true;
					StartCoroutine(SoundTimer());
				}

				if (level3StarCount == 3) 
				{
					// Right-column stars start at Screen.width/4 + width + 98, then use offsets of
					// 125 and 155. With Screen.width 1280 and a 120-pixel texture that gives 538,
					// 565 and 595, so the steps here are 27 and 30.
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 98, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 125, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 155, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
				} 
				else if (level3StarCount == 2) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 98, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 125, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 155, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level3StarCount == 1) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 98, Screen.height/4 - 60, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 125, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 155, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level3StarCount == 0) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 98, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 125, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 155, Screen.height/4 - 60, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
			}

			if (level4Active) 
			{
				if (GUI.Button (new Rect (Screen.width/5 - (level4Background.width/2) + 15, (Screen.height/4) + 15, level4Background.width, level4Background.height), level4Background, "")) 
				{
					MexicanShootScript.level = 4;
					isLoading = true;
					Destroy (GameObject.Find("MainMenu"));
					GetComponent<AudioSource>().Stop ();
					GetComponent<AudioSource>().PlayOneShot(level4Selected);
					MaximoLoadingScript.level4Loading = true;
					StartCoroutine(SoundTimer());
				}

				if (level4StarCount == 3) 
				{
					// Row 2 stars sit at Screen.height/4 + 95, which is 275 at a height of 720, 80
					// below the row 2 tile top of 195.
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2), (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2) + 34, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2) + 66, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
				} 
				else if (level4StarCount == 2) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2), (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2) + 34, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 66, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level4StarCount == 1) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2), (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 34, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 66, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level4StarCount == 0) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2), (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 34, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 66, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
			}

			if (level5Active) 
			{
				if (GUI.Button (new Rect (Screen.width/5 + (level5Background.width/2) + 30, (Screen.height/4) + 15, level5Background.width, level5Background.height), level5Background, "")) 
				{
					MexicanShootScript.level = 5;
					isLoading = true;
					Destroy (GameObject.Find("MainMenu"));
					GetComponent<AudioSource>().Stop ();
					GetComponent<AudioSource>().PlayOneShot(level5Selected);
					MaximoLoadingScript.level5Loading = true;
					StartCoroutine(SoundTimer());
				}

				if (level5StarCount == 3) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 70, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 100, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
				} 
				else if (level5StarCount == 2) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 70, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level5StarCount == 1) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 70, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level5StarCount == 0) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 40, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 70, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
			}

			if (level6Active) 
			{
				if (GUI.Button (new Rect (Screen.width/5 + level6Background.width + (level6Background.width/2) + 45, (Screen.height/4) + 15, level6Background.width, level6Background.height), level6Background, "")) 
				{
					MexicanShootScript.level = 6;
					isLoading = true;
					Destroy (GameObject.Find("MainMenu"));
					GetComponent<AudioSource>().Stop ();
					GetComponent<AudioSource>().PlayOneShot(level6Selected);
					MaximoLoadingScript.level6Loading = true;
					StartCoroutine(SoundTimer());
				}

				if (level6StarCount == 3) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 98, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 125, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 155, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
				} 
				else if (level6StarCount == 2) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 98, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 125, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 155, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level6StarCount == 1) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 98, (Screen.height/4) + 95, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 125, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 155, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level6StarCount == 0) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 98, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 125, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 155, (Screen.height/4) + 95, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
			}

			if (level7Active) 
			{
				if (GUI.Button (new Rect (Screen.width/5 - (level7Background.width/2) + 15, (Screen.height/3) + 85, level7Background.width, level7Background.height), level7Background, "")) 
				{
					MexicanShootScript.level = 7;
					isLoading = true;
					Destroy (GameObject.Find("MainMenu"));
					GetComponent<AudioSource>().Stop ();
					GetComponent<AudioSource>().PlayOneShot(level7Selected);
					MaximoLoadingScript.level7Loading = true;
					StartCoroutine(SoundTimer());
				}

				if (level7StarCount == 3) 
				{
					// Row 3 stars use Screen.height/2 + 3 (363 at a height of 720) rather than an
					// offset from the row 3 tile's Screen.height/3 + 85 (325). The 38-pixel gap
					// between them therefore holds only at that height.
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2), Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2) + 34, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2) + 66, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
				} 
				else if (level7StarCount == 2) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2), Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2) + 34, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 66, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level7StarCount == 1) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 - (filledStarTexture.width/2), Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 34, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 66, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level7StarCount == 0) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2), Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 34, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 - (blankStarTexture.width/2) + 66, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
			}

			if (level8Active) 
			{
				if (GUI.Button (new Rect (Screen.width/5 + (level8Background.width/2) + 30, (Screen.height/3) + 85, level8Background.width, level8Background.height), level8Background, "")) 
				{
					MexicanShootScript.level = 8;
					isLoading = true;
					Destroy (GameObject.Find("MainMenu"));
					GetComponent<AudioSource>().Stop ();
					GetComponent<AudioSource>().PlayOneShot(level8Selected);
					MaximoLoadingScript.level8Loading = true;
					StartCoroutine(SoundTimer());
				}

				if (level8StarCount == 3) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 70, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 100, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
				} 
				else if (level8StarCount == 2) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 70, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level8StarCount == 1) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 70, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level8StarCount == 0) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 40, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 70, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
			}

			if (level9Active) 
			{
				if (GUI.Button (new Rect (Screen.width/5 + level9Background.width + (level9Background.width/2) + 45, (Screen.height/3) + 85, level9Background.width, level9Background.height), level9Background, "")) 
				{
					MexicanShootScript.level = 9;
					isLoading = true;
					Destroy (GameObject.Find("MainMenu"));
					GetComponent<AudioSource>().Stop ();
					GetComponent<AudioSource>().PlayOneShot(level9Selected);
					MaximoLoadingScript.level9Loading = true;
					StartCoroutine(SoundTimer());
				}

				if (level9StarCount == 3) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 98, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 125, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 155, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
				} 
				else if (level9StarCount == 2) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 98, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 125, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 155, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level9StarCount == 1) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + filledStarTexture.width + 98, Screen.height/2 + 3, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 125, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 155, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level9StarCount == 0) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 98, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 125, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + blankStarTexture.width + 155, Screen.height/2 + 3, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
			}
			
			if (level10Active) 
			{
				// Level 10's button uses the middle-column x formula on its own row, matching its
				// locked-tile rectangle above.
				if (GUI.Button (new Rect (Screen.width/5 + (level10Background.width/2) + 30, (Screen.height/2) + 75, level10Background.width, level10Background.height), level10Background, "")) 
				{
					MexicanShootScript.level = 10;
					isLoading = true;
					Destroy (GameObject.Find("MainMenu"));
					GetComponent<AudioSource>().Stop ();
					GetComponent<AudioSource>().PlayOneShot(level10Selected);
					MaximoLoadingScript.level10Loading = true;
					StartCoroutine(SoundTimer());
				}

				if (level10StarCount == 3) 
				{
					// Level 10's stars use the middle-column x values with y = Screen.height/2 +
					// 155, which is 515 at a height of 720.
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, Screen.height/2 + 155, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 70, Screen.height/2 + 155, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 100, Screen.height/2 + 155, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
				} 
				else if (level10StarCount == 2) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, Screen.height/2 + 155, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 70, Screen.height/2 + 155, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, Screen.height/2 + 155, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level10StarCount == 1) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (filledStarTexture.width/3) + 40, Screen.height/2 + 155, filledStarTexture.width/3 - 10, filledStarTexture.height/3 - 10), filledStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 70, Screen.height/2 + 155, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, Screen.height/2 + 155, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
				else if (level10StarCount == 0) 
				{
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 40, Screen.height/2 + 155, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 70, Screen.height/2 + 155, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
					GUI.DrawTexture (new Rect (Screen.width/4 + (blankStarTexture.width/3) + 100, Screen.height/2 + 155, blankStarTexture.width/3 - 10, blankStarTexture.height/3 - 10), blankStarTexture);
				} 
			}

			// Lock overlays come after every button, so in draw order they sit on top of the
			// locked-tile images drawn at the start. In column 1 the lock stays centred on the
			// tile whatever its size, because both centres come to Screen.width/5 + 15.
			if (!level1Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 - (levelLock.width/2) + 15, Screen.height/5 - 90, levelLock.width, levelLock.height), levelLock);
			} 
			
			if (!level2Active) 
			{
				// Column 2's lock centre is Screen.width/5 + levelLock.width + 35, against the
				// tile's Screen.width/5 + width + 30. The lock is centred only when it is 5 pixels
				// narrower than the tile.
				GUI.DrawTexture (new Rect (Screen.width/5 + (levelLock.width/2) + 35, Screen.height/5 - 90, levelLock.width, levelLock.height), levelLock);
			}
			
			if (!level3Active) 
			{
				// Column 3 mixes levelLock.width with half of level3Background's width. The lock
				// centre equals the tile centre when the two widths are equal.
				GUI.DrawTexture (new Rect (Screen.width/5 + levelLock.width + (level3Background.width/2) + 45, Screen.height/5 - 90, levelLock.width, levelLock.height), levelLock);
			}
			
			if (!level4Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 - (levelLock.width/2) + 15, (Screen.height/4) + 15, levelLock.width, levelLock.height), levelLock);
			}
			
			if (!level5Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 + (levelLock.width/2) + 35, (Screen.height/4) + 15, levelLock.width, levelLock.height), levelLock);
			}
			
			if (!level6Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 + levelLock.width + (level6Background.width/2) + 45, (Screen.height/4) + 15, levelLock.width, levelLock.height), levelLock);
			}
			
			if (!level7Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 - (levelLock.width/2) + 15, (Screen.height/3) + 85, levelLock.width, levelLock.height), levelLock);
			}
			
			if (!level8Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 + (levelLock.width/2) + 35, (Screen.height/3) + 85, levelLock.width, levelLock.height), levelLock);
			}
			
			if (!level9Active) 
			{
				GUI.DrawTexture (new Rect (Screen.width/5 + levelLock.width + (level9Background.width/2) + 45, (Screen.height/3) + 85, levelLock.width, levelLock.height), levelLock);
			}
			
		if (!level10Active) 
			{
				// Level 10's lock uses the column 2 lock formula on the level 10 row.
				GUI.DrawTexture (new Rect (Screen.width/5 + (levelLock.width/2) + 35, (Screen.height/2) + 75, levelLock.width, levelLock.height), levelLock);
		}

			// Back button anchored to the right edge at x = Screen.width - backButton.width - 75,
			// so with Screen.width 1280 and a 150-pixel button it sits at 1055. It is drawn
			// whether or not any level is unlocked.
			if (GUI.Button (new Rect (Screen.width - backButton.width - 75, Screen.height/2 + 125, backButton.width, backButton.height), backButton, "")) 
			{
				// Set as for a tile click, so any further OnGUI call before the scene is replaced
				// shows the loading image and no buttons.
				isLoading = true;
				// Set before LoadLevel, so it is already true when MaximoLoadingScene starts. The
				// ten level flags stay false, as Start left them.
				MaximoLoadingScript.backToMainLoading = true;
				Destroy (GameObject.Find("MainMenu"));
				Resources.UnloadUnusedAssets();
				// Loads at once with no sound delay, unlike a tile click. It targets the same
				// scene SoundTimer loads, so only the flags set above tell a back press apart from
				// a level choice.
				Application.LoadLevel("MaximoLoadingScene");
			}

			// Closes the BeginGUI call above; any control added to this branch goes before it.
			GUISizer.EndGUI();
		} 
		else if(isLoading)
		{
			// Replaces the whole picker from the click until the scene is replaced, including the
			// 2.5 second SoundTimer wait. The else-if test is always true when reached, since
			// isLoading is a bool.
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), loadingScreen);
		}
	}

	/// <summary>
	/// Coroutine started by each tile click. It hands control back to Unity at the yield and
	/// resumes after the wait. Coroutines stop when their GameObject is destroyed or deactivated,
	/// so this object must remain for the whole 2.5 seconds.
	/// </summary>
	private IEnumerator SoundTimer()
	{
		// WaitForSeconds counts scaled game time, so with a Time.timeScale of 0 this wait would
		// not end. The 2.5 seconds is the time allowed for the selection clip.
		yield return new WaitForSeconds(2.5f);
		// Frees unreferenced assets before switching scenes, as Start does when this scene begins.
		Resources.UnloadUnusedAssets();
		// Every level loads this same scene. Which level follows is carried only by
		// MexicanShootScript.level and the one MaximoLoadingScript flag set on the click.
		Application.LoadLevel("MaximoLoadingScene");
	}
}
