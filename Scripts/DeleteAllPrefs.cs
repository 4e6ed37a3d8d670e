using System;
using UnityEngine;

[Serializable]
public class DeleteAllPrefs : MonoBehaviour
{

	public virtual void Main()
	{
	}

/*
WARNING! CAREFUL!
THIS WILL DELETE ALL SAVED PLAYERPREFS OF THIS GAME!
PUBLISH GAME WITH THIS OFF! 

*/
	public string Attention = string.Empty;

	public virtual void Start()
	{
		// This runs on every scene start and erases all saved progress, including the level
		// unlock.
		PlayerPrefs.DeleteAll();
	}
}
