/*
 * Holds a texture and its pixel offset; it has no behavior.
 */
using UnityEngine;

[System.Serializable]
public class TextureGUI {
	public Texture texture;
	public Vector2 offset;
}
