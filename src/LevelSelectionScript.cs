/*
 * Shows a ten-level picker. Start clears the shared loading flags, reads the player's progress
 * from PointStorage, and works out which levels are open and their stars; FixedUpdate keeps
 * re-reading those star counts. OnGUI draws in immediate mode: a background, a grid of tiles, up
 * to three stars and a clickable image per open level, then locks over the closed ones. A click
 * stores the level in EggSpawner.level, sets isLoading and one LoadingScript flag, plays the
 * level's clip and starts a coroutine that loads the scene named LoadingScene 2.5 seconds later.
 * While isLoading is true, OnGUI draws only the loading screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource on the same GameObject, because every level click fetches it with
/// GetComponent and calls Stop and PlayOneShot on it. Every public Texture2D and AudioClip field is
/// meant to be set in the Inspector. OnGUI reads the width and height of the textures while
/// building rects, so an unassigned texture raises an exception that ends the rest of that OnGUI
/// pass, not just one missing image.
/// </summary>
public class LevelSelectionScript : MonoBehaviour {

	/// <summary>
	/// levelSelectBackground fills the whole screen, levelBackground is the tile under each of the
	/// ten slots, and levelLock covers a slot whose level is closed. Tiles and locks share one size
	/// formula based on their own texture: a 200-pixel-wide texture gives 200 / 2 + 20 = 120 units.
	/// A lock covers exactly its tile only when the two textures have the same dimensions.
	/// </summary>
	public Texture2D levelSelectBackground;
	public Texture2D levelBackground;
	public Texture2D levelLock;

	/// <summary>
	/// Every star is drawn at one sixth of its texture's size, so a 120 x 120 texture gives a 20 x
	/// 20 star. Filled stars show those earned; blank stars fill the rest of the three slots.
	/// </summary>
	public Texture2D blankStarTexture;
	public Texture2D filledStarTexture;

	/// <summary>
	/// Each levelNTex is the image of level N's button and also the source of that button's size
	/// (width / 2 + 20 by height / 2 + 20) and of its column offset. The buttons use GUIStyle.none,
	/// so this texture is all that is drawn for them: no frame and no hover change.
	/// </summary>
	public Texture2D level1Tex;
	public Texture2D level2Tex;
	public Texture2D level3Tex;
	public Texture2D level4Tex;
	public Texture2D level5Tex;
	public Texture2D level6Tex;
	public Texture2D level7Tex;
	public Texture2D level8Tex;
	public Texture2D level9Tex;
	public Texture2D level10Tex;

	 
	/// <summary>
	/// Progress value from PointStorage.getLevelCompleted, read only in Start. Values 0 and 1 both
	/// open level 1 alone, and each value N from 2 to 10 opens levels 1..N. Any other value matches
	/// no branch and leaves every level closed.
	/// </summary>
	private int levelCompleted;

	/// <summary>
	/// levelNActive controls three things in OnGUI: whether level N's stars are drawn, whether its
	/// button exists, and whether a lock covers its slot. Only the ladders in Start and FixedUpdate
	/// set these flags, and in every branch the open levels form an unbroken run from level 1
	/// upward.
	/// </summary>
	private bool level1Active;
	private bool level2Active;
	private bool level3Active;
	private bool level4Active;
	private bool level5Active;
	private bool level6Active;
	private bool level7Active;
	private bool level8Active;
	private bool level9Active;
	private bool level10Active;

	/// <summary>
	/// Stars per level as reported by PointStorage. A count is read only while its level is open,
	/// so a closed level keeps the default 0. OnGUI handles only 0, 1, 2 and 3: any other value
	/// draws no star slots for that level, while its button still appears.
	/// </summary>
	private int level1StarCount;
	private int level2StarCount;
	private int level3StarCount;
	private int level4StarCount;
	private int level5StarCount;
	private int level6StarCount;
	private int level7StarCount;
	private int level8StarCount;
	private int level9StarCount;
	private int level10StarCount;


	/// <summary>
	/// Drawn full screen in place of the whole picker once isLoading is true. It covers the
	/// 2.5-second wait between a click and the scene change.
	/// </summary>
	public Texture2D loadingScreen;

	/// <summary>
	/// One clip per level. It is played through the GameObject's AudioSource with PlayOneShot at
	/// the moment that level's button is clicked, and it keeps playing during the wait before
	/// LoadingScene is loaded.
	/// </summary>
	public AudioClip level1Selected;
	public AudioClip level2Selected;
	public AudioClip level3Selected;
	public AudioClip level4Selected;
	public AudioClip level5Selected;
	public AudioClip level6Selected;
	public AudioClip level7Selected;
	public AudioClip level8Selected;
	public AudioClip level9Selected;
	public AudioClip level10Selected;

	/// <summary>
	/// Static, so it keeps its value across scene loads and can be read as
	/// LevelSelectionScript.isLoading from elsewhere, which is why Start clears it. It switches
	/// OnGUI between the picker and the loading screen. Once a click sets it, the buttons are no
	/// longer drawn, so no second level can be chosen during the wait.
	/// </summary>
	public static bool isLoading = false;


	/// <summary>
	/// Runs once, before this component's first update. It first clears shared state left by other
	/// scenes, then derives which levels are open and their stars. FixedUpdate repeats the
	/// derivation, but OnGUI runs every frame while FixedUpdate runs only on physics steps, so
	/// Start makes the values ready without waiting for one.
	/// </summary>
	void Start () {

		// Frees assets that nothing references any more, such as those left behind by the previous
		// scene. The three timer coroutines make the same call just before leaving this scene.
		Resources.UnloadUnusedAssets ();
		// Both static flags outlive scene loads. If this class's flag were still true from an
		// earlier visit, OnGUI would show only the loading screen and no buttons. So it is cleared
		// before the first draw, and MainMenu's flag is cleared along with it.
		MainMenu.isLoading = false;
		LevelSelectionScript.isLoading = false;

		// Read once here. FixedUpdate reuses this value and never reads it again, so progress
		// saved while this screen is open unlocks nothing more until Start runs again on a later
		// visit.
		levelCompleted = PointStorage.getLevelCompleted ();

		// Clears all ten static loading flags on LoadingScript. Each level button later raises
		// exactly one of them (levelIndianLoading, levelIndian2Loading or levelIndian3Loading), so
		// when LoadingScene opens, that flag is the only one of these ten that is true.
		LoadingScript.storeLoading = false;
		LoadingScript.levelSelectLoading = false;
		LoadingScript.gameStartLoading = false;
		LoadingScript.storeGameLoading = false;
		LoadingScript.mainGameLoading = false;
		LoadingScript.storeMainLoading = false;
		LoadingScript.backToMainLoading = false;
		LoadingScript.levelIndianLoading = false;
		LoadingScript.levelIndian2Loading = false;
		LoadingScript.levelIndian3Loading = false;



		// Maps progress to open levels. For example, levelCompleted = 4 opens levels 1 to 4,
		// closes 5 to 10, and reads four star counts from PointStorage, leaving levels 5 to 10 at
		// 0 stars. A value such as -1 or 11 skips every branch, so all flags stay false, no
		// buttons appear, and OnGUI draws a lock over all ten slots.
		if(levelCompleted == 0 || levelCompleted == 1){
			
			// Zero and one are handled alike, so level 1 is open even before anything has been
			// completed.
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
			
			
			// Only open levels query PointStorage. A closed level never has its stars drawn, so
			// its count is left at whatever it held, which is 0 on a fresh start.
			level1StarCount = PointStorage.getLevel1Star();
			
		} else if (levelCompleted == 2) {
			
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
			
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			
			
		} else if (levelCompleted == 3) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			
			
			
			
		} else if (levelCompleted == 4) {
			
			// Each branch assigns all ten flags, not just the newly opened one, so the outcome
			// depends only on levelCompleted and not on earlier flag values. FixedUpdate relies on
			// this when it runs the same ladder every physics step.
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			
			
		} else if (levelCompleted == 5) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			
			
		} else if (levelCompleted == 6) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			level6StarCount = PointStorage.getLevel6Star();
			
			
		} else if (levelCompleted == 7) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			level6StarCount = PointStorage.getLevel6Star();
			level7StarCount = PointStorage.getLevel7Star();
			
			
		} else if (levelCompleted == 8) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			level6StarCount = PointStorage.getLevel6Star();
			level7StarCount = PointStorage.getLevel7Star();
			level8StarCount = PointStorage.getLevel8Star();
			
			
			
			
		} else if (levelCompleted == 9) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			level6StarCount = PointStorage.getLevel6Star();
			level7StarCount = PointStorage.getLevel7Star();
			level8StarCount = PointStorage.getLevel8Star();
			level9StarCount = PointStorage.getLevel9Star();
			
			
			
		} else if (levelCompleted == 10) {
			
			// Top of the ladder: every level open and all ten star counts read, so OnGUI draws no
			// lock at all.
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			level6StarCount = PointStorage.getLevel6Star();
			level7StarCount = PointStorage.getLevel7Star();
			level8StarCount = PointStorage.getLevel8Star();
			level9StarCount = PointStorage.getLevel9Star();
			level10StarCount = PointStorage.getLevel10Star();
			
			
			
		}

	}
	
	/// <summary>
	/// Runs on every physics step and repeats Start's ladder unchanged. Because levelCompleted is
	/// not re-read, the set of open levels stays as Start found it. What does change is that every
	/// open level's star count is fetched from PointStorage again each step, so stars saved while
	/// this screen shows appear on the next OnGUI pass.
	/// </summary>
	void FixedUpdate () {
		// Same mapping as in Start: 0 or 1 opens level 1, and N from 2 to 10 opens levels 1..N.
		// Any other value changes nothing here and keeps the all-closed state Start left.
		if(levelCompleted == 0 || levelCompleted == 1){
			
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
			
			
			// With the default fixed timestep of 0.02 seconds, this query runs about 50 times a
			// second for each open level.
			level1StarCount = PointStorage.getLevel1Star();
			
		} else if (levelCompleted == 2) {
			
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
			
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			
			
		} else if (levelCompleted == 3) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			
			
			
			
		} else if (levelCompleted == 4) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			
			
		} else if (levelCompleted == 5) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			
			
		} else if (levelCompleted == 6) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			level6StarCount = PointStorage.getLevel6Star();
			
			
		} else if (levelCompleted == 7) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			level6StarCount = PointStorage.getLevel6Star();
			level7StarCount = PointStorage.getLevel7Star();
			
			
		} else if (levelCompleted == 8) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			level6StarCount = PointStorage.getLevel6Star();
			level7StarCount = PointStorage.getLevel7Star();
			level8StarCount = PointStorage.getLevel8Star();
			
			
			
			
		} else if (levelCompleted == 9) {
			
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
			
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			level6StarCount = PointStorage.getLevel6Star();
			level7StarCount = PointStorage.getLevel7Star();
			level8StarCount = PointStorage.getLevel8Star();
			level9StarCount = PointStorage.getLevel9Star();
			
			
			
		} else if (levelCompleted == 10) {
			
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
			
			// With every level open, all ten counts are fetched from PointStorage on every physics
			// step.
			level1StarCount = PointStorage.getLevel1Star();
			level2StarCount = PointStorage.getLevel2Star();
			level3StarCount = PointStorage.getLevel3Star();
			level4StarCount = PointStorage.getLevel4Star();
			level5StarCount = PointStorage.getLevel5Star();
			level6StarCount = PointStorage.getLevel6Star();
			level7StarCount = PointStorage.getLevel7Star();
			level8StarCount = PointStorage.getLevel8Star();
			level9StarCount = PointStorage.getLevel9Star();
			level10StarCount = PointStorage.getLevel10Star();
			
			
			
		}
	}
	
	/// <summary>
	/// Immediate-mode GUI: Unity calls this several times per frame (layout, repaint and input
	/// events), so every texture and button is issued again on each call. A click is detected in
	/// the call that handles the mouse event. Drawing order sets stacking: background, tiles, then
	/// each open level's stars and button, then locks. A lock therefore sits on top of whatever
	/// occupies its slot.
	/// </summary>
	private void OnGUI () {

		// While false, the picker is drawn. Once a click sets it, the next OnGUI call shows only
		// the loading screen.
		if (!isLoading) {
						// Full-screen background sized in screen pixels. It is issued before
						// GUI.matrix is assigned further down in this call.
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), levelSelectBackground);
			
			
						// Scale factors against a 390 x 550 reference layout. A 780 x 1100 screen
						// gives (2, 2); a 1080 x 1920 screen gives about (2.77, 3.49). Float
						// division keeps the fractions here, unlike the integer Screen.width / 5
						// used in the rects below.
						Vector2 svScreen = new Vector2 (Screen.width / 390.0f, Screen.height / 550.0f);
			
						// Every GUI call after this is scaled by the factors above, separately on
						// each axis and with no translation, so the layout stretches when the
						// aspect ratio differs from 390:550. The rects below are still computed
						// from Screen.width and Screen.height, so those terms are scaled as well.
						// On a 780-wide screen, Screen.width / 5 = 156 lands at 312 pixels.
						GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (svScreen.x, svScreen.y, 1.0f));
			
						// Chooses between two sets of hand-tuned vertical offsets: screens 722
						// pixels tall or more use the first set, shorter ones the second. A 480 x
						// 800 screen takes the first set, a 320 x 480 screen the second. The same
						// test is repeated for tiles, stars, buttons and locks, so moving a row in
						// one layout means changing all four places to keep them aligned.
						if (Screen.height >= 722) {
				
								// Three columns per row, all built from Screen.width / 5 (integer
								// division) and the tile texture's width w. Column one is at W/5 -
								// w/2 + 15, column two at W/5 + w/3 + 10, column three at W/5 + w
								// + 25. With W = 390 and w = 200, that gives 78 - 100 + 15 = -7,
								// 78 + 66 + 10 = 154 and 78 + 200 + 25 = 303, each tile 120 wide.
								GUI.DrawTexture (new Rect ((Screen.width / 5 - (levelBackground.width / 2)) + 15, (Screen.height / 5) - 30, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width / 3) + 10, (Screen.height / 5) - 30, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width) + 25, (Screen.height / 5) - 30, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
				
								// Rows are 90 units apart: -30, +60, +150 and +240 from
								// Screen.height / 5. With Screen.height = 1100, the first row sits
								// at 220 - 30 = 190 and the second at 280, before GUI.matrix
								// scaling.
								GUI.DrawTexture (new Rect ((Screen.width / 5 - (levelBackground.width / 2)) + 15, (Screen.height / 5) + 60, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width / 3) + 10, (Screen.height / 5) + 60, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width) + 25, (Screen.height / 5) + 60, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
				
								GUI.DrawTexture (new Rect ((Screen.width / 5 - (levelBackground.width / 2)) + 15, (Screen.height / 5) + 150, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width / 3) + 10, (Screen.height / 5) + 150, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width) + 25, (Screen.height / 5) + 150, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
				
								// The tenth slot sits alone in a fourth row, in the middle column,
								// matching the level 10 button and lock.
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width / 3) + 10, (Screen.height / 5) + 240, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
				
				
				
				
						} else {
				
				
								// Shorter screens use the same columns and the same 90-unit row
								// spacing, with the grid moved 25 units lower: -5, +85, +175 and
								// +265 from Screen.height / 5.
								GUI.DrawTexture (new Rect ((Screen.width / 5 - (levelBackground.width / 2)) + 15, (Screen.height / 5) - 5, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width / 3) + 10, (Screen.height / 5) - 5, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width) + 25, (Screen.height / 5) - 5, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
				
								GUI.DrawTexture (new Rect ((Screen.width / 5 - (levelBackground.width / 2)) + 15, (Screen.height / 5) + 85, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width / 3) + 10, (Screen.height / 5) + 85, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width) + 25, (Screen.height / 5) + 85, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
				
								GUI.DrawTexture (new Rect ((Screen.width / 5 - (levelBackground.width / 2)) + 15, (Screen.height / 5) + 175, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width / 3) + 10, (Screen.height / 5) + 175, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width) + 25, (Screen.height / 5) + 175, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
				
								GUI.DrawTexture (new Rect ((Screen.width / 5 + levelBackground.width / 3) + 10, (Screen.height / 5) + 265, (levelBackground.width / 2) + 20, (levelBackground.height / 2) + 20), levelBackground);
						}
			
						// Every open level follows one pattern: three star slots chosen by its
						// star count, then its button, each in a tall or a short variant. A closed
						// level skips the whole block, so it has neither stars nor a clickable
						// button, only the lock drawn at the end.
						if (level1Active) {
								// First-row stars sit at Screen.height / 4 - 18 in this layout; at
								// Screen.height = 722 that is 180 - 18 = 162. Stars are placed
								// from Screen.height / 4 or / 2, while tiles use Screen.height /
								// 5, so stars and tiles move at different rates as the screen
								// height changes.
								if (Screen.height >= 722) {
										// Three slots, filled from the left: a count of c draws c
										// filled stars and 3 - c blank ones. In the first column,
										// slot x positions are Screen.width / 4 - starWidth / 2
										// plus 1, 24 and 46. With Screen.width = 390 and a
										// 120-wide star, that is 97 - 60 + 1 = 38, then 61 and 83,
										// each star 20 wide.
										if (level1StarCount == 3) {
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 24, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 46, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
										} else if (level1StarCount == 2) {
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 24, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												// Blank slots take their x offset and size from
												// blankStarTexture, so filled and blank stars line
												// up only when the two textures share dimensions.
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
										} else if (level1StarCount == 1) {
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 24, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
										} else if (level1StarCount == 0) {
												// A count of zero still draws three blank slots, so
												// an open but unscored level looks different from a
												// closed one, which shows a lock instead.
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 1, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 24, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
										}
				
					
										}else{
												// On shorter screens the first row of stars sits 33
												// units lower, at Screen.height / 4 + 15. At
												// Screen.height = 600 that is 150 + 15 = 165.
												if (level1StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4- (filledStarTexture.width / 2)) + 1, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4- (filledStarTexture.width / 2)) + 24, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4- (filledStarTexture.width / 2)) + 46, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level1StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4- (filledStarTexture.width / 2)) + 1, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4- (filledStarTexture.width / 2)) + 24, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4- (blankStarTexture.width / 2)) + 46, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level1StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4- (filledStarTexture.width / 2)) + 1, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4- (blankStarTexture.width / 2)) + 24, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4- (blankStarTexture.width / 2)) + 46, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level1StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 1, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4- (blankStarTexture.width / 2)) + 24, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4- (blankStarTexture.width / 2)) + 46, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
										}
					
										// The button rect uses the tile's column formula, but
										// computed from level1Tex's size, so it covers the tile
										// exactly only when both textures match. In the tall
										// layout it sits 5 units above the tile (Screen.height / 5
										// - 35 against - 30).
										if (Screen.height >= 722) {
												if (GUI.Button (new Rect ((Screen.width / 5 - (level1Tex.width / 2)) + 15, (Screen.height / 5) - 35, (level1Tex.width / 2) + 20, (level1Tex.height / 2) + 20), level1Tex, GUIStyle.none)) {
														// The chosen level goes into a static field on
														// EggSpawner during the click itself, well before
														// the scene change the coroutine performs.
														EggSpawner.level = 1;
														// From the next OnGUI call, only the loading screen
														// is drawn, which also removes every button for the
														// rest of the wait.
														isLoading = true;
														// Stop runs on the source before the one-shot
														// starts, so whatever the source was playing is
														// halted and the level's clip then plays on that
														// same source.
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level1Selected);
														// Levels 1 to 3 raise levelIndianLoading, levels 4
														// to 6 levelIndian2Loading, and levels 7 to 10
														// levelIndian3Loading. Each group also starts its
														// own timer: SoundTimer1, 2 or 3.
														LoadingScript.levelIndianLoading = true;
														// The scene change is deferred to this coroutine. It
														// runs on this MonoBehaviour, so disabling or
														// destroying the object before 2.5 seconds pass
														// stops it, and no scene is loaded.
														StartCoroutine (SoundTimer1 ());
												}
						
										} else {
												// Short-screen variant: here the button shares the
												// tile's y, Screen.height / 5 - 5. The click
												// handling is identical.
												if (GUI.Button (new Rect ((Screen.width / 5 - (level1Tex.width / 2)) + 15, (Screen.height / 5) - 5, (level1Tex.width / 2) + 20, (level1Tex.height / 2) + 20), level1Tex, GUIStyle.none)) {
														EggSpawner.level = 1;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level1Selected);
														LoadingScript.levelIndianLoading = true;
														StartCoroutine (SoundTimer1 ());
												}
										
										}
								}
			
								// Second column: stars are placed from Screen.width / 4 +
								// starWidth / 3, offset by -4, 19 and 41. With Screen.width = 390
								// and a 120-wide star, 97 + 40 = 137, which gives x = 133, 156 and
								// 178.
								if (level2Active) {
										if (Screen.height >= 722) {
					
												if (level2StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 4)- 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 4)- 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 41, (Screen.height / 4)- 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level2StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 4)- 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 4)- 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 4)- 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level2StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 4)- 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 4)- 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 4)- 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level2StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3))- 4, (Screen.height / 4)- 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 4)- 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 4)- 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
					
										}else{
												if (level2StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 4)+ 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 4)+ 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 41, (Screen.height / 4)+ 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level2StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 4)+ 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 4)+ 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 4)+ 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level2StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 4)+ 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 4)+ 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 4)+ 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level2StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3))- 4, (Screen.height / 4)+ 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 4)+ 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 4)+ 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
										}
					
					
										if (Screen.height >= 722) {
					
												// Level 2's button sits in the second column at W/5
												// + level2Tex.width / 3 + 10, on the same row as
												// level 1's button.
												if (GUI.Button (new Rect ((Screen.width / 5 + level2Tex.width / 3) + 10, (Screen.height / 5)- 35, (level2Tex.width / 2) + 20, (level2Tex.height / 2) + 20), level2Tex, GUIStyle.none)) {
														EggSpawner.level = 2;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level2Selected);
														LoadingScript.levelIndianLoading = true;
														StartCoroutine (SoundTimer1 ());
												}
										} else {
												if (GUI.Button (new Rect ((Screen.width / 5 + level2Tex.width / 3) + 10, (Screen.height / 5)- 5, (level2Tex.width / 2) + 20, (level2Tex.height / 2) + 20), level2Tex, GUIStyle.none)) {
														EggSpawner.level = 2;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level2Selected);
														LoadingScript.levelIndianLoading = true;
														StartCoroutine (SoundTimer1 ());
												}
										
										}
				
								}
			
								// Third column: stars are placed from Screen.width / 4 +
								// starWidth, offset by 11, 34 and 54. The gaps here are 23 and 20,
								// against 23 and 22 in the first column.
								if (level3Active) {
										if (Screen.height >= 722) {
												if (level3StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 54, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level3StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level3StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 4) - 18, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level3StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 11, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 4) - 18, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
					
										}else{
												if (level3StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 54, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level3StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level3StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 4) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level3StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 11, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 4) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
										}
					
										if (Screen.height >= 722) {
					
												// Level 3's button sits in the third column at W/5 +
												// level3Tex.width + 25, still on the first row.
												if (GUI.Button (new Rect ((Screen.width / 5 + level3Tex.width) + 25, (Screen.height / 5)- 35, (level3Tex.width / 2) + 20, (level3Tex.height / 2) + 20), level3Tex, GUIStyle.none)) {
														EggSpawner.level = 3;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level3Selected);
														LoadingScript.levelIndianLoading = true;
														StartCoroutine (SoundTimer1 ());
												}
										} else {
												if (GUI.Button (new Rect ((Screen.width / 5 + level3Tex.width) + 25, (Screen.height / 5)- 5, (level3Tex.width / 2) + 20, (level3Tex.height / 2) + 20), level3Tex, GUIStyle.none)) {
														EggSpawner.level = 3;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level3Selected);
														LoadingScript.levelIndianLoading = true;
														StartCoroutine (SoundTimer1 ());
												}
										
										}
				
								}
			
			
			
			
								// Second row: stars move to Screen.height / 2 - 142 in the tall
								// layout. At Screen.height = 722 that is 361 - 142 = 219, 57 units
								// below the first row's 162.
								if (level4Active) {
										if (Screen.height >= 722) {
												if (level4StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 24, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 46, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level4StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 24, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level4StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 24, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level4StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 1, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 24, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
					
										}else{
												if (level4StarCount == 3) {
														// Short-screen second row at Screen.height / 2 - 75;
														// at Screen.height = 600 that is 300 - 75 = 225, 60
														// below the first row's 165.
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2)  - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 24, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 46, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level4StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 24, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level4StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 24, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level4StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 1, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 24, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
										}
					
										if (Screen.height >= 722) {
					
												// Level 4's button starts the second row at
												// Screen.height / 5 + 55, 90 units below level 1's
												// button; the short layout uses + 85.
												if (GUI.Button (new Rect ((Screen.width / 5 - (level4Tex.width / 2)) + 15, (Screen.height / 5) + 55, (level4Tex.width / 2) + 20, (level4Tex.height / 2) + 20), level4Tex, GUIStyle.none)) {
														EggSpawner.level = 4;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level4Selected);
														// Levels 4 to 6 raise levelIndian2Loading instead of
														// levelIndianLoading. The wait and the scene loaded
														// afterwards are the same as for levels 1 to 3.
														LoadingScript.levelIndian2Loading = true;
														StartCoroutine (SoundTimer2 ());
												}
										} else {
												if (GUI.Button (new Rect ((Screen.width / 5 - (level4Tex.width / 2)) + 15, (Screen.height / 5) + 85, (level4Tex.width / 2) + 20, (level4Tex.height / 2) + 20), level4Tex, GUIStyle.none)) {
														EggSpawner.level = 4;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level4Selected);
														LoadingScript.levelIndian2Loading = true;
														StartCoroutine (SoundTimer2 ());
												}
										
										}
				
								}
			
								// Level 5's second and third stars sit at +18 and +40, one unit
								// left of the +19 and +41 used for levels 2, 8 and 10 in the same
								// column.
								if (level5Active) {
										if (Screen.height >= 722) {
												if (level5StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2)- 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 18, (Screen.height / 2)- 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 40, (Screen.height / 2)- 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level5StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2)- 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 18, (Screen.height / 2)- 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 40, (Screen.height / 2)- 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level5StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2)- 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 18, (Screen.height / 2)- 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 40, (Screen.height / 2)- 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level5StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3))- 4, (Screen.height / 2)- 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 18, (Screen.height / 2)- 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 40, (Screen.height / 2)- 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
					
										}else{
					
												if (level5StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 18, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 40, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level5StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 18, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 40, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level5StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 18, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 40, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level5StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3))- 4, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 18, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 40, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
										}
					
										if (Screen.height >= 722) {
												if (GUI.Button (new Rect ((Screen.width / 5 + level5Tex.width / 3) + 10, (Screen.height / 5) + 55, (level5Tex.width / 2) + 20, (level5Tex.height / 2) + 20), level5Tex, GUIStyle.none)) {
														EggSpawner.level = 5;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level5Selected);
														LoadingScript.levelIndian2Loading = true;
														StartCoroutine (SoundTimer2 ());
												}
										} else {
												if (GUI.Button (new Rect ((Screen.width / 5 + level5Tex.width / 3) + 10, (Screen.height / 5) + 85, (level5Tex.width / 2) + 20, (level5Tex.height / 2) + 20), level5Tex, GUIStyle.none)) {
														EggSpawner.level = 5;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level5Selected);
														LoadingScript.levelIndian2Loading = true;
														StartCoroutine (SoundTimer2 ());
												}
										}
				
								}
			
								// Level 6 repeats level 3's third-column star offsets, one row
								// lower.
								if (level6Active) {
										if (Screen.height >= 722) {
												if (level6StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 54, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level6StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level6StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) - 142, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level6StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 11, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) - 142, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
					
										}else{
												if (level6StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2)- 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 54, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level6StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2)- 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level6StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) - 75, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 2)- 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level6StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 11, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) - 75, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
										}
					
										if (Screen.height >= 722) {
					
												// Level 6's button: third column, second row, at W/5
												// + level6Tex.width + 25.
												if (GUI.Button (new Rect ((Screen.width / 5 + level6Tex.width) + 25, (Screen.height / 5) + 55, (level6Tex.width / 2) + 20, (level6Tex.height / 2) + 20), level6Tex, GUIStyle.none)) {
														EggSpawner.level = 6;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level6Selected);
														LoadingScript.levelIndian2Loading = true;
														StartCoroutine (SoundTimer2 ());
												}
										} else {
												if (GUI.Button (new Rect ((Screen.width / 5 + level6Tex.width) + 25, (Screen.height / 5) + 85, (level6Tex.width / 2) + 20, (level6Tex.height / 2) + 20), level6Tex, GUIStyle.none)) {
														EggSpawner.level = 6;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level6Selected);
														LoadingScript.levelIndian2Loading = true;
														StartCoroutine (SoundTimer2 ());
												}
										
										}
				
								}
			
								// Third row: stars at Screen.height / 2 - 53 in the tall layout.
								// At Screen.height = 722 that is 308, 89 units below row two.
								if (level7Active) {
										if (Screen.height >= 722) {
												if (level7StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 24, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 46, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level7StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 24, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level7StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 24, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level7StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 1, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 24, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
					
					
										}else{
												// Short-screen third row at Screen.height / 2 + 15;
												// at Screen.height = 600 that is 315.
												if (level7StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 24, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 46, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level7StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 24, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level7StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (filledStarTexture.width / 2)) + 1, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 24, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level7StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 1, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 24, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 - (blankStarTexture.width / 2)) + 46, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
										}
					
										if (Screen.height >= 722) {
												// Level 7's button opens the third row at
												// Screen.height / 5 + 145 (tall) or + 175 (short).
												if (GUI.Button (new Rect ((Screen.width / 5 - (level7Tex.width / 2)) + 15, (Screen.height / 5) + 145, (level7Tex.width / 2) + 20, (level7Tex.height / 2) + 20), level7Tex, GUIStyle.none)) {
														EggSpawner.level = 7;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level7Selected);
														// Levels 7 to 10 raise levelIndian3Loading and start
														// SoundTimer3.
														LoadingScript.levelIndian3Loading = true;
														StartCoroutine (SoundTimer3 ());
												}
										} else {
												if (GUI.Button (new Rect ((Screen.width / 5 - (level7Tex.width / 2)) + 15, (Screen.height / 5) + 175, (level7Tex.width / 2) + 20, (level7Tex.height / 2) + 20), level7Tex, GUIStyle.none)) {
														EggSpawner.level = 7;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level7Selected);
														LoadingScript.levelIndian3Loading = true;
														StartCoroutine (SoundTimer3 ());
												}
										
										}
				
								}
			
								// Level 8 uses the second-column star offsets (-4, 19, 41) on the
								// third row.
								if (level8Active) {
										if (Screen.height >= 722) {
												if (level8StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 41, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level8StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level8StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2)- 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level8StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3))- 4, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
					
										}else{
					
												if (level8StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 41, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level8StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level8StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level8StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3))- 4, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
										}
					
					
										if (Screen.height >= 722) {
					
												if (GUI.Button (new Rect ((Screen.width / 5 + level8Tex.width / 3) + 10, (Screen.height / 5) + 145, (level8Tex.width / 2) + 20, (level8Tex.height / 2) + 20), level8Tex, GUIStyle.none)) {
														EggSpawner.level = 8;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level8Selected);
														LoadingScript.levelIndian3Loading = true;
														StartCoroutine (SoundTimer3 ());
												}
										} else {
												if (GUI.Button (new Rect ((Screen.width / 5 + level8Tex.width / 3) + 10, (Screen.height / 5) + 175, (level8Tex.width / 2) + 20, (level8Tex.height / 2) + 20), level8Tex, GUIStyle.none)) {
														EggSpawner.level = 8;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level8Selected);
														LoadingScript.levelIndian3Loading = true;
														StartCoroutine (SoundTimer3 ());
												}
										
										}
				
								}
			
								// Level 9 uses the third-column star offsets (11, 34, 54) on the
								// third row.
								if (level9Active) {
										if (Screen.height >= 722) {
												if (level9StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 54, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level9StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level9StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) - 53, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level9StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 11, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) - 53, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
					
					
										}else{
												if (level9StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 54, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level9StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 34, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level9StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + filledStarTexture.width) + 11, (Screen.height / 2) + 15, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level9StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 11, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 34, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + blankStarTexture.width) + 54, (Screen.height / 2) + 15, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
										}
					
										if (Screen.height >= 722) {
					
												if (GUI.Button (new Rect ((Screen.width / 5 + level9Tex.width) + 25, (Screen.height / 5) + 145, (level9Tex.width / 2) + 20, (level9Tex.height / 2) + 20), level9Tex, GUIStyle.none)) {
														EggSpawner.level = 9;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level9Selected);
														LoadingScript.levelIndian3Loading = true;
														StartCoroutine (SoundTimer3 ());
												}
										} else {
												if (GUI.Button (new Rect ((Screen.width / 5 + level9Tex.width) + 25, (Screen.height / 5) + 175, (level9Tex.width / 2) + 20, (level9Tex.height / 2) + 20), level9Tex, GUIStyle.none)) {
														EggSpawner.level = 9;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level9Selected);
														LoadingScript.levelIndian3Loading = true;
														StartCoroutine (SoundTimer3 ());
												}
										
										}
				
								}
			
								// The fourth row holds only level 10, in the second column. Its
								// stars sit at Screen.height / 2 + 39 in the tall layout, which is
								// 361 + 39 = 400 at Screen.height = 722.
								if (level10Active) {
										if (Screen.height >= 722) {
												if (level10StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) + 39, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 2) + 39, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 41, (Screen.height / 2) + 39, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level10StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) + 39, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 2) + 39, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) + 39, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level10StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) + 39, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 2) + 39, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) + 39, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level10StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3))- 4, (Screen.height / 2) + 39, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 2) + 39, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) + 39, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
					
										}else{
					
												// Short-screen fourth row at Screen.height / 2 +
												// 102; at Screen.height = 600 that is 402.
												if (level10StarCount == 3) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) + 102, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 2) + 102, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 41, (Screen.height / 2) + 102, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
												} else if (level10StarCount == 2) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) + 102, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3)) + 19, (Screen.height / 2) + 102, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) + 102, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level10StarCount == 1) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (filledStarTexture.width / 3))- 4, (Screen.height / 2) + 102, filledStarTexture.width / 6, filledStarTexture.height / 6), filledStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 2) + 102, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) + 102, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												} else if (level10StarCount == 0) {
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3))- 4, (Screen.height / 2) + 102, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 19, (Screen.height / 2) + 102, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
														GUI.DrawTexture (new Rect ((Screen.width / 4 + (blankStarTexture.width / 3)) + 41, (Screen.height / 2) + 102, blankStarTexture.width / 6, blankStarTexture.height / 6), blankStarTexture);
												}
										}
					
					
					
										if (Screen.height >= 722) {
					
					
												// Level 10's button is the only one in the fourth
												// row, at Screen.height / 5 + 235 (tall) or + 265
												// (short), in column two.
												if (GUI.Button (new Rect ((Screen.width / 5 + level10Tex.width / 3) + 10, (Screen.height / 5) + 235, (level10Tex.width / 2) + 20, (level10Tex.height / 2) + 20), level10Tex, GUIStyle.none)) {
														EggSpawner.level = 10;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level10Selected);
														LoadingScript.levelIndian3Loading = true;
														StartCoroutine (SoundTimer3 ());
												}
										} else {
												if (GUI.Button (new Rect ((Screen.width / 5 + level10Tex.width / 3) + 10, (Screen.height / 5) + 265, (level10Tex.width / 2) + 20, (level10Tex.height / 2) + 20), level10Tex, GUIStyle.none)) {
														EggSpawner.level = 10;
														isLoading = true;
														GetComponent<AudioSource> ().Stop ();
														GetComponent<AudioSource> ().PlayOneShot (level10Selected);
														LoadingScript.levelIndian3Loading = true;
														StartCoroutine (SoundTimer3 ());
												}
										
										}
				
								}
			
								// Locks are drawn last, so each covers the tile of a closed level.
								// Their rects repeat the tile grid (rows at -30, +60, +150 and
								// +240 from Screen.height / 5 here) but use levelLock's size. A
								// lock is drawn only where the level's block above was skipped, so
								// a lock and a button never share a slot.
								if (Screen.height >= 722) {
										// For progress from 0 to 10 level 1 is always open, so
										// this lock appears only when levelCompleted falls outside
										// that range.
										if(!level1Active){
												GUI.DrawTexture (new Rect ((Screen.width / 5 - levelLock.width / 2) + 15, (Screen.height / 5) - 30, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
				
										if(!level2Active){
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width / 3) + 10, (Screen.height / 5) - 30, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
				
										if(!level3Active){
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width) + 25, (Screen.height / 5) - 30, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
						
										if(!level4Active){
												GUI.DrawTexture (new Rect ((Screen.width / 5 - levelLock.width / 2) + 15, (Screen.height / 5) + 60, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
						
						
										if(!level5Active){
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width / 3) + 10, (Screen.height / 5) + 60, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
						
										if(!level6Active){
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width) + 25, (Screen.height / 5) + 60, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
						
						
										if(!level7Active){
												GUI.DrawTexture (new Rect ((Screen.width / 5 - levelLock.width / 2) + 15, (Screen.height / 5) + 150, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
				
										if(!level8Active){
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width / 3) + 10, (Screen.height / 5) + 150, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
				
										if(!level9Active){
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width) + 25, (Screen.height / 5) + 150, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
				
										// Drawn for every levelCompleted below 10, including 0 and
										// 1.
										if(!level10Active){
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width / 3) + 10, (Screen.height / 5) + 240, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
								
								} else {
										// Short-screen locks, matching the tiles' -5, +85, +175
										// and +265 offsets.
										if (!level1Active) {
												GUI.DrawTexture (new Rect ((Screen.width / 5 - levelLock.width / 2) + 15, (Screen.height / 5) - 5, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
				
										if (!level2Active) {
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width / 3) + 10, (Screen.height / 5) - 5, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
				
										if (!level3Active) {
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width) + 25, (Screen.height / 5) - 5, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
						
										if (!level4Active) {
												GUI.DrawTexture (new Rect ((Screen.width / 5 - levelLock.width / 2) + 15, (Screen.height / 5) + 85, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
						
						
										if (!level5Active) {
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width / 3) + 10, (Screen.height / 5) + 85, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
						
										if (!level6Active) {
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width) + 25, (Screen.height / 5) + 85, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
						
						
										if (!level7Active) {
												GUI.DrawTexture (new Rect ((Screen.width / 5 - levelLock.width / 2) + 15, (Screen.height / 5) + 175, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
				
										if (!level8Active) {
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width / 3) + 10, (Screen.height / 5) + 175, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
				
										if (!level9Active) {
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width) + 25, (Screen.height / 5) + 175, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
				
										if (!level10Active) {
												GUI.DrawTexture (new Rect ((Screen.width / 5 + levelLock.width / 3) + 10, (Screen.height / 5) + 265, levelLock.width / 2 + 20, levelLock.height / 2 + 20), levelLock);
										}
								}
				
				
		} else if (isLoading) {
						// The loading screen replaces everything else, stretched to Screen.width
						// by Screen.height. It stays up until the coroutine loads LoadingScene.
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), loadingScreen);
		}
						
	}

	/// <summary>
	/// Waits five seconds, then ends with no further effect; none of the level buttons start it.
	/// </summary>
	IEnumerator SoundTimer(){
		yield return new WaitForSeconds(5.0f);
	}

	/// <summary>
	/// Waits 2.5 seconds while the selected clip plays and the loading screen shows, then leaves
	/// this scene. WaitForSeconds counts scaled time, so a Time.timeScale of 0 would keep it
	/// waiting.
	/// </summary>
	IEnumerator SoundTimer1(){
		yield return new WaitForSeconds(2.5f);

		// Unloads assets nothing references any more before the switch; Start opens with the same
		// call.
		Resources.UnloadUnusedAssets ();
		// Loads the scene named LoadingScene by name, so that scene has to be in the build's scene
		// list. The current scene, with this object and its AudioSource, is replaced.
		Application.LoadLevel ("LoadingScene");
	}

	/// <summary>
	/// Same wait and load as SoundTimer1; started by levels 4 to 6, whose LoadingScript flag
	/// differs.
	/// </summary>
	IEnumerator SoundTimer2(){
		yield return new WaitForSeconds(2.5f);
		Resources.UnloadUnusedAssets ();
		Application.LoadLevel ("LoadingScene");
	}

	/// <summary>
	/// Same wait and load as SoundTimer1; started by levels 7 to 10.
	/// </summary>
	IEnumerator SoundTimer3(){
		yield return new WaitForSeconds(2.5f);
		Resources.UnloadUnusedAssets ();
		Application.LoadLevel ("LoadingScene");
	}
}
