/*
 * When the player enters this trigger, saves level 1 as unlocked and loads the main menu two
 * seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Level1_Unlocker : MonoBehaviour
{

	/// <summary>
	/// Unity runs this as a coroutine, which lets the wait pause it.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter( Collider other )
	{
		if (other.gameObject.tag == "Player")
		{
			// save that its unlocked
			PlayerPrefs.SetInt("SavedLevel1" , 1);
			Debug.Log("SavedLevel = 1");
			yield return new WaitForSeconds(2f); // wait 2 seconds 
			Application.LoadLevel( "MainMenu" );
		}
	}

	public virtual void Main()
	{
	}
}
