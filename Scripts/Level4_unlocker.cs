/*
 * Stores 4 under SavedLevel4 when a Player-tagged collider enters this trigger, then loads
 * MainMenu one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level4_unlocker : MonoBehaviour {
	
	public IEnumerator OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Player"){
			PlayerPrefs.SetInt("SavedLevel4", 4);
			Debug.Log("SavedLevel = 4");
			yield return new WaitForSeconds(1);
			Application.LoadLevel("MainMenu");
		}
	}
	
}
