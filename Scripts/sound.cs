/*
 * Plays one music track on repeat across scene loads and draws two texture buttons that unmute and
 * mute it. Start replays the clip each time its length passes. Update moves startPoint, whose
 * offset places both buttons in OnGUI.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent (typeof (AudioSource))]

public class sound : MonoBehaviour {
	public TextureGUI graphic=new TextureGUI();
	public TextureGUI soundoff=new TextureGUI();
	public Location startPoint=new Location();
	public Color GUIColor=Color.white;
	public GUIStyle noGuiStyle;
	public AudioClip musicTrack;
	
	public IEnumerator Start () {
		// Keeps the object alive across scene loads so the music continues.
		DontDestroyOnLoad(this);
		// Looping stays off because the loop below restarts the clip after its length.
		audio.loop=false;
		while (true) {
			audio.clip=musicTrack;
			audio.Play();
			if (audio.clip) yield return new WaitForSeconds(audio.clip.length);
				else yield return null;
		}
	}
	
	public void Update () {
		if (graphic.texture) startPoint.updateLocation();
	}
	
	public void OnGUI () { 
		// Both buttons depend on graphic having a texture.
		if (!graphic.texture) return;
		GUI.color=GUIColor;
		if (GUI.Button (new Rect (graphic.offset.x+startPoint.offset.x, graphic.offset.y+startPoint.offset.y, graphic.texture.width, graphic.texture.height), 
		graphic.texture, noGuiStyle)) {
			audio.mute=false;
		}
		if (GUI.Button (new Rect (soundoff.offset.x+startPoint.offset.x, soundoff.offset.y+startPoint.offset.y, soundoff.texture.width, soundoff.texture.height), 
		soundoff.texture, noGuiStyle)) {
			audio.mute=true;
		}
	}
//End of OnGUI
}
