/*
 * Stores 2 under SavedLevel2 when a Player-tagged collider enters this trigger, then loads
 * MainMenu one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level2_Unlocker : MonoBehaviour {
	
	public IEnumerator OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Player"){
			PlayerPrefs.SetInt("SavedLevel2", 2);
			Debug.Log("SavedLevel = 2");
			yield return new WaitForSeconds(1);
			Application.LoadLevel("MainMenu");
		}
	}
	
}
