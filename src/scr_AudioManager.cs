using UnityEngine;

/// <summary>
/// Plays the game's sound effects through the AudioSource on its object.
/// </summary>
public class scr_AudioManager : MonoBehaviour {
	//==========================//
	//   External Objects       //
	//==========================//
	// 4 is the button sound.
	public AudioClip[] soundFX;

	public void playSoundFX(int i){
		// PlayOneShot lets a sound play over one that has not ended.
		GetComponent<AudioSource>().PlayOneShot(soundFX[i]);
	}// END public void playSoundFX(int i)
}// END public class scr_AudioManager : MonoBehaviour 
