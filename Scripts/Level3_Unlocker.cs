/*
 * Stores 3 under SavedLevel3 when a Player-tagged collider enters this trigger, then loads
 * MainMenu one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level3_Unlocker : MonoBehaviour {
	
	public IEnumerator OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Player"){
			PlayerPrefs.SetInt("SavedLevel3", 3);
			Debug.Log("SavedLevel = 3");
			yield return new WaitForSeconds(1);
		    Application.LoadLevel("MainMenu");
		}
	}
	
}
