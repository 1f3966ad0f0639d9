/*
 * Controls one spawned egg: it removes itself after 200 physics steps, sets a music flag when it
 * touches a Player-tagged object, and leaves a splat on screen when it hits a platform-tagged
 * object. The music flag is one static field on GameMusicManager, chosen by the band
 * EggSpawner.level falls in, by TurbanScript.turbanNum, and by which prefab this egg was cloned
 * from. From level 9 up, an egg bounces off its first platform hit and splats on the second. Start
 * also sets static colour flags that all eggs share.
 */
using UnityEngine;

public class EggDestroy : MonoBehaviour {
	
	public GUITexture splatTexture; 
	public Camera camera;
	public GameObject superFunParticle;
	/// <summary>
	/// Shared by every egg. Start sets each one to true when an egg of that colour appears, and
	/// nothing in this class sets them back to false.
	/// </summary>
	public static bool isYellow = false;
	public static bool isRed = false;
	public static bool isGreen = false;
	private bool isYellowEgg=false;
	private bool isRedEgg=false;
	private bool isGreenEgg=false;
	/// <summary>
	/// Used only at level 9 and above. It reaches 2 on the second platform contact and is then
	/// reset to 0.
	/// </summary>
	private int platformHitCount=0;
	/// <summary>
	/// Counts FixedUpdate calls since Start, so the egg's lifetime is measured in physics steps,
	/// not seconds.
	/// </summary>
	private int destroyTimer=0;

	// Use this for initialization
	void Start () {

		// Unity names an instantiated prefab copy with a "(Clone)" suffix, so this tells which
		// prefab the egg came from: Egg1 is yellow, Egg2 is red and Egg3 is green.
		if(gameObject.name=="Egg1(Clone)")
		{
			isYellow=true;
		}


		if(gameObject.name=="Egg2(Clone)")
		{
			isRed=true;
		}

		if(gameObject.name=="Egg3(Clone)")
		{
			isGreen=true;
		}


		destroyTimer=0;
	}
	
	void FixedUpdate () {
		// With Unity's default fixed step of 0.02 s, 200 steps is 4 seconds, unless a platform hit
		// destroys the egg first.
		destroyTimer++;
		if(destroyTimer>=200){
			destroyTimer=0;
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// The Player and platform checks are separate ifs, but an object has only one tag, so at most
	/// one branch runs per contact. Touching the player does not destroy the egg.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "Player") {

			// Levels 1–3 use the Level1 flags, 4–6 use Level2, and 7–10 use Level3; level 0 or 11
			// and above sets nothing. For example, level 5, turbanNum 2 and a BadEgg clone set
			// playLevel2BlackValtevik.
			if(EggSpawner.level>0 && EggSpawner.level<4){ 
				// Only a BadEgg clone sets the Black flags, and it does not need superFunParticle.
				// A turbanNum outside 0–4 matches no line.
				if(TurbanScript.turbanNum == 0 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel1BlackAlsarex=true; }
				if(TurbanScript.turbanNum == 1 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel1BlackTalrelor=true; }
				if(TurbanScript.turbanNum == 2 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel1BlackValtevik=true; }
				if(TurbanScript.turbanNum == 3 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel1BlackLanrorio=true; }
				if(TurbanScript.turbanNum == 4 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel1BlackFenvotra=true; }

			} else if(EggSpawner.level>3 && EggSpawner.level<7){
				if(TurbanScript.turbanNum == 0 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel2BlackAlsarex=true; }
				if(TurbanScript.turbanNum == 1 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel2BlackTalrelor=true; }
				if(TurbanScript.turbanNum == 2 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel2BlackValtevik=true; }
				if(TurbanScript.turbanNum == 3 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel2BlackLanrorio=true; }
				if(TurbanScript.turbanNum == 4 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel2BlackFenvotra=true; }
		   
			} else if(EggSpawner.level>6 && EggSpawner.level<11){
				if(TurbanScript.turbanNum == 0 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel3BlackAlsarex=true; }
				if(TurbanScript.turbanNum == 1 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel3BlackTalrelor=true; }
				if(TurbanScript.turbanNum == 2 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel3BlackValtevik=true; }
				if(TurbanScript.turbanNum == 3 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel3BlackLanrorio=true; }
				if(TurbanScript.turbanNum == 4 && gameObject.name=="BadEgg(Clone)"){ GameMusicManager.playLevel3BlackFenvotra=true; }
			}

			// Eggs with no particle prefab assigned skip both the particle and every colour flag
			// below. The particle appears slightly right of and above the egg's centre.
			if(superFunParticle != null) {
				Instantiate(superFunParticle, transform.position + new Vector3(0.05f,0.12f,0), Quaternion.identity);

				// Same level bands as the BadEgg block. Here turbanNum picks the name suffix and
				// the clone name picks Yellow, Red or Green.
				if(EggSpawner.level>0 && EggSpawner.level<4){ 

					if(TurbanScript.turbanNum == 0){
							if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel1YellowAlsarex=true; }

							if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel1RedAlsarex=true; }
							
							if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel1GreenAlsarex=true; }
						}
						else if(TurbanScript.turbanNum == 1) {
							if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel1YellowTalrelor=true; }
							
							if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel1RedTalrelor=true; }
							
							if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel1GreenTalrelor=true; }
						}
						else if(TurbanScript.turbanNum == 2) {
							if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel1YellowValtevik=true; }
							
							if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel1RedValtevik=true; }
							
							if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel1GreenValtevik=true; }
						}
						else if(TurbanScript.turbanNum == 3) {
							if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel1YellowLanrorio=true; }
							
							if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel1RedLanrorio=true; }
							
							if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel1GreenLanrorio=true; }
						}
						else if(TurbanScript.turbanNum == 4) {
							if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel1YellowFenvotra=true; }
							
							if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel1RedFenvotra=true; }
							
							if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel1GreenFenvotra=true; }
						}

				} else if(EggSpawner.level>3 && EggSpawner.level<7){

					if(TurbanScript.turbanNum == 0){
						if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel2YellowAlsarex=true; }
						
						if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel2RedAlsarex=true; }
						
						if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel2GreenAlsarex=true; }
					}
					else if(TurbanScript.turbanNum == 1) {
						if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel2YellowTalrelor=true; }
						
						if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel2RedTalrelor=true; }
						
						if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel2GreenTalrelor=true; }
					}
					else if(TurbanScript.turbanNum == 2) {
						if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel2YellowValtevik=true; }
						
						if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel2RedValtevik=true; }
						
						if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel2GreenValtevik=true; }
					}
					else if(TurbanScript.turbanNum == 3) {
						if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel2YellowLanrorio=true; }
						
						if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel2RedLanrorio=true; }
						
						if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel2GreenLanrorio=true; }
					}
					else if(TurbanScript.turbanNum == 4) {
						if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel2YellowFenvotra=true; }
						
						if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel2RedFenvotra=true; }
						
						if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel2GreenFenvotra=true; }
					}
				} else if(EggSpawner.level>6 && EggSpawner.level<11){

					if(TurbanScript.turbanNum == 0){
						if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel3YellowAlsarex=true; }
						
						if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel3RedAlsarex=true; }
						
						if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel3GreenAlsarex=true; }
					}
					else if(TurbanScript.turbanNum == 1) {
						if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel3YellowTalrelor=true; }
						
						if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel3RedTalrelor=true; }
						
						if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel3GreenTalrelor=true; }
					}
					else if(TurbanScript.turbanNum == 2) {
						if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel3YellowValtevik=true; }
						
						if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel3RedValtevik=true; }
						
						if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel3GreenValtevik=true; }
					}
					else if(TurbanScript.turbanNum == 3) {
						if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel3YellowLanrorio=true; }
						
						if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel3RedLanrorio=true; }
						
						if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel3GreenLanrorio=true; }
					}
					else if(TurbanScript.turbanNum == 4) {
						if(gameObject.name=="Egg1(Clone)"){ GameMusicManager.playLevel3YellowFenvotra=true; }
						
						if(gameObject.name=="Egg2(Clone)"){ GameMusicManager.playLevel3RedFenvotra=true; }
						
						if(gameObject.name=="Egg3(Clone)"){ GameMusicManager.playLevel3GreenFenvotra=true; }
					}
				}
			}
		}
		
		// A splat is a new GUITexture placed at the egg's screen position, and then the egg is
		// removed.
		if (collision.gameObject.tag == "platform") {

			// Below level 9, the first platform contact splats the egg straight away.
			if(EggSpawner.level<9){
				foreach (ContactPoint contact in collision.contacts) {
					// Debug.DrawRay only draws debug lines in the editor view and does not change
					// gameplay.
					Debug.DrawRay(contact.point, contact.normal, Color.white);
				}
				GUITexture newSplat=Instantiate(splatTexture);
				Rect pixelInset=newSplat.pixelInset;
				// Turns the egg's screen position into an offset from the screen centre, then
				// shifts it 10 pixels left and 20 down. For example, an egg at screen x 600 on an
				// 800-pixel-wide screen gives 600 − 400 − 10 = 190. Screen.width/2 is integer
				// division.
				pixelInset.x=camera.WorldToScreenPoint(transform.position).x-Screen.width/2 - 10;
				pixelInset.y=camera.WorldToScreenPoint (transform.position).y-Screen.height/2 - 20;
				newSplat.pixelInset=pixelInset;
				// The splat's position must be worked out before this point, because the egg's
				// transform goes away once it is destroyed.
				Destroy (gameObject);
			}
			else if(EggSpawner.level>8){
				platformHitCount++;
				// The second platform contact of this egg splats it just as the lower levels do,
				// and resets the counter.
				if(platformHitCount>=2){
					platformHitCount=0;
					foreach (ContactPoint contact in collision.contacts) {
						Debug.DrawRay(contact.point, contact.normal, Color.white);
					}
					GUITexture newSplat=Instantiate(splatTexture);
					Rect pixelInset=newSplat.pixelInset;
					pixelInset.x=camera.WorldToScreenPoint(transform.position).x-Screen.width/2 - 10;
					pixelInset.y=camera.WorldToScreenPoint (transform.position).y-Screen.height/2 - 20;
					newSplat.pixelInset=pixelInset;
					Destroy (gameObject);
				} else {
					// On the first contact the egg bounces. Its velocity changes by 4 units along
					// its own up axis, and with VelocityChange the Rigidbody's mass does not
					// affect this.
					GetComponent<Rigidbody>().AddForce(4f*transform.up,ForceMode.VelocityChange);
				}
			}
		}

	}
}
