/*
 * Builds the level-select menu from saved progress: Start reads four PlayerPrefs values, each
 * Update frame turns them into locked or unlocked textures and active colliders, and a left click
 * raycasts from the main camera to load the scene of the hit collider.
 */
using UnityEngine;

[System.Serializable]
public class MenuLevelLock : MonoBehaviour {
	
	public GUITexture level1Unlocked;
	public GUITexture level1Locked;
	public GUITexture level2Unlocked;
	public GUITexture level2Locked;
	public GUITexture level3Unlocked;
	public GUITexture level3Locked;
	public GUITexture level4Unlocked;
	public GUITexture level4Locked;
	
	public int levelReached1;
	public int levelReached2;
	public int levelReached3;
	public int levelReached4;
	
	public AudioClip Sound;
	public GameObject level1Collider;
	public GameObject level2Collider;
	public GameObject level3Collider;
	public GameObject level4Collider;
	
	public void Update () {
		
	// Either branch opens level 1, and a saved 1 also opens level 2; any value besides 0 or 1
	// leaves these objects as they were.
	if(levelReached1 == 1){
		level1Unlocked.enabled = true;
		level1Locked.enabled = false;
		level1Collider.active = true;
		
		level2Unlocked.enabled = true;
		level2Locked.enabled = false;
		level2Collider.active = true;
	}else if (levelReached1 == 0){
		level1Unlocked.enabled = true;
		level1Locked.enabled = false;
		level1Collider.active = true;
		
		level2Unlocked.enabled = false;
		level2Locked.enabled = true;
		level2Collider.active = false;
	}
	
	// A saved 2, as Level2_Unlocker writes, opens level 3; a saved 3 opens level 4 below.
	if(levelReached2 == 2){
		level3Unlocked.enabled = true;
		level3Locked.enabled = false;
		level3Collider.active = true;
	}else if(levelReached2 == 0){
		level3Unlocked.enabled = false;
		level3Locked.enabled = true;
		level3Collider.active = false;
	}
	
   if(levelReached3 == 3){
		level4Unlocked.enabled = true;
		level4Locked.enabled = false;
		level4Collider.active = true;
	}else if(levelReached3 == 0){
		level4Unlocked.enabled = false;
		level4Locked.enabled = true;
		level4Collider.active = false;
	}	
	
	if(levelReached4 == 4){
		
	}else if(levelReached4 == 0){
		
	}

    if (Input.GetMouseButtonDown(0)){
        Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
        // The sound plays on every left click, whether or not the ray hits anything.
        audio.PlayOneShot(Sound);
        // Only colliders within 20 units register, and the hit collider's object name chooses the
        // scene.
        if(Physics.Raycast(myRay, out hit, 20)){
            if(hit.collider.name == "Level1Collider") {Application.LoadLevel("Chandigarh");}
            if(hit.collider.name == "Level2Collider") {Application.LoadLevel("Delhi");}
            if(hit.collider.name == "Level3Collider") {Application.LoadLevel("Punjab");}
            if(hit.collider.name == "Level4Collider") {Application.LoadLevel("ZombieScene");}

			}
		}
	}
	
	public void Start () {
	  // GetInt returns 0 for a missing key, so with no saves only level 1 is open.
	  levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
      levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
      levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
   	  levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
	}
	
}
