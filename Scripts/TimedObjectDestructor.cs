using System;
using UnityEngine;

[Serializable]
public class TimedObjectDestructor : MonoBehaviour
{

	public float timeOut = 1f;

	public bool detachChildren = false;


	public virtual void Awake()
	{
		// The delay starts at Awake, so timeOut counts from when the object is created, not when
		// it first updates.
		this.Invoke("DestroyNow", this.timeOut);
	}

	public virtual void DestroyNow()
	{
		// Optionally detach all sub objects before we destroy the main object
		if (this.detachChildren)
		{
			// Detached children stay in the scene after the parent is destroyed.
			this.transform.DetachChildren();
		}
		UnityEngine.Object.DestroyObject(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
