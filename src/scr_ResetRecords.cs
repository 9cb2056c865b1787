using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Wipes all saved records only after repeated taps, so a single stray tap cannot erase progress.
/// </summary>
public class scr_ResetRecords : MonoBehaviour {
	
	public GameObject GUI_Statistic;
	public GameObject audioManager;
	public GameObject dataManager;
	
	private int tapTimes;
	
	// Use this for initialization
	void Start () {
		// With a start of 9, taps one to eight count down to 1 and the ninth tap resets.
		tapTimes = 9;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Once the count reaches 1 it stays there, so every later tap resets again until
	/// Inspector_restoreTapTimes is called.
	/// </summary>
	public void Inspector_Reset(){
		// Delay until this function called for 9 times
		if (tapTimes > 1){ 
			// if not enough times, reduce count by 1 time everytime pressed.
			tapTimes -= 1;
		}
		else{ 
			// When the count runs out, Reset all data
			dataManager.GetComponent<scr_DataManager>().Reset();
		}// END If Else
		
		ButtonSound();
	}// END Inspector_Reset()
	
	/* ============================================================== */
	/* PRIVATE CODE STARTS HERE, THREAD WITH CAUTION!                 */
	/* ============================================================== */
	private void ButtonSound(){
		// How can you hear sound of button while time is stopped
		if (Time.timeScale == 0){ // If pause status,
			// Time scale is briefly set to 1 so the sound can play while paused, then put back to
			// 0.
			Time.timeScale = 1; // The speed of time should return to normal, so that the button sound can be played.
			audioManager.GetComponent<scr_AudioManager>().playSoundFX(4);
			Time.timeScale = 0; // After playing, The speed of time revert back to stop time.
		}
		else{ // If not pause status,
			audioManager.GetComponent<scr_AudioManager>().playSoundFX(4);
		}
	}// END ButtonSound()
	
	/* ============================================================== */
	/* PUBLIC CODE THAT'S ONLY CALLED FROM Inspector                  */
	/* ============================================================== */
	public void Inspector_restoreTapTimes(){
		// Must match the value set in Start, or the number of taps needed will differ after a
		// restore.
		tapTimes = 9;
	}// END Inspector_restoreTapTimes()

}// END public class scr_ResetRecords : MonoBehaviour 
