using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Fills the credits text once, at start.
/// </summary>
public class scr_showAbout : MonoBehaviour {
	//==========================//
	//   External Objects       //
	//==========================//
	public Text message;
	
	// Use this for initialization
	void Start () {
	
			message.text = "Programming:      Jordan Vale"
						+ "\n"
						+ "\n" + "Graphics:                 Jordan Vale" 
						+ "\n"
						+ "\n" + "SoundFx:                  Jordan Vale"
						+ "\n"
						+ "\n" + "Font:                           Zorque by  Ray Larabie" 
						+ "\n"
						+ "\n" + "Tools:                         Unity3D" 
						+ "\n" + "                                        Adobe Flash" 
						+ "\n" + "                                        Adobe Illustrator"
						+ "\n" + "                                        Linux Multimedia Studio"
						+ "\n" + "                                        Audacity"
						+ "\n";
	}// END void Start ()
	
	// Update is called once per frame
	void Update () {
	}// END void Update()
	
}// END public class scr_showAbout : MonoBehaviour 
