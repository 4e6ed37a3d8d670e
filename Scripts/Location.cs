using UnityEngine;

[System.Serializable]
public class Location {
	// The point as a part of the screen's width and height; offset is that point in pixels.
	public Vector2 relative;
	public Vector2 offset;
	
	public void updateLocation () {
		offset=new Vector2(relative.x*Screen.width, relative.y*Screen.height);
	}
}
