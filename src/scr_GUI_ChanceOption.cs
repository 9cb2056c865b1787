using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Enables the two continue buttons each frame and labels them. The video continue can be used
/// once; the orb continue needs enough collected orbs.
/// </summary>
public class scr_GUI_ChanceOption : MonoBehaviour {
	//===========================================//
	// Externals (Assets/Prefabs, Game Objects)  //
	//===========================================//
	public GameObject GUI_ButtonWatchVideo;
	public GameObject GUI_ButtonUseOrbs;
	public GameObject GUI_MessageWatchVideo;
	public GameObject GUI_MessageUseOrbs;
	public GameObject GUI_SaveOrNot;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Availability of the continue options
		if(scr__GameMaster.chanceUsed_video < 1)
			GUI_ButtonWatchVideo.GetComponent<Button>().interactable = true;
		else GUI_ButtonWatchVideo.GetComponent<Button>().interactable = false;
		
		// Orbs are compared with >=, so having exactly the required count is enough.
		if(scr__GameMaster.OrbCollected >= scr__GameMaster.requiredOrbs)
			GUI_ButtonUseOrbs.GetComponent<Button>().interactable = true;
		else GUI_ButtonUseOrbs.GetComponent<Button>().interactable = false;
		
		// Display of message according to availability of the option
		int chanceLeft = 1- scr__GameMaster.chanceUsed_video;
		
		if (chanceLeft >= 1)
			GUI_MessageWatchVideo.GetComponent<Text>().text = "Free Continue";
		else GUI_MessageWatchVideo.GetComponent<Text>().text = "You have used";
		
		GUI_MessageUseOrbs.GetComponent<Text>().text = "Consume " + scr__GameMaster.requiredOrbs + " Orbs"; 
				
		
	}// END void Update()
}// END public class scr_GUI_ChanceOption : MonoBehaviour 
