using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Chooses between the start and continue prompt.
/// </summary>
public class scr_TapToContinue : MonoBehaviour {
	//==========================//
	//   External Objects       //
	//==========================//
	public Text message;

	//==========================//
	//   Internal Variables     //
	//==========================//
	public static bool justStarted;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Check to see whether it's just enter gameplay screen or is it just after loadinging the scene ?
		if (justStarted) {
			message.text = "Tap To Start";
		} 
		else {
			message.text = "Tap To Continue";
		}
	
	}// END void Update()
	
	// Because this script is originally set to run once during start, but this variable is needed to be refresh upon loading each scene
	// So this method is needed to change this variable from 'Inspector'.
	public void Inspector_setJustStartedToFalse(){
		// Called from the Inspector after the first tap, so later prompts read "Tap To Continue".
		justStarted = false;
	}// END Inspector_setJustStartedToFalse()
}// END public class scr_TapToContinue : MonoBehaviour 
