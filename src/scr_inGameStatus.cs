using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Per-frame HUD for orbs, level, remaining time and a temporary bonus-time line.
/// </summary>
public class scr_inGameStatus : MonoBehaviour {
	//==========================//
	//   External Objects       //
	//==========================//
	public Text inGameStatus;
	
	
	// To Display the bonus time
	float _Level;
	float _timeLeft;
	float _orbs;
	string _bonusTime;
	string newHighScore;
	
	/// <summary>
	/// Static so other scripts can set a display time in seconds. Start puts it back to 0 on each
	/// load.
	/// </summary>
	public static float displayBonusTimeDuration;
	
	// Use this for initialization
	void Start () {
		displayBonusTimeDuration = 0;
	}
	
	// Update is called once per frame
	void Update () {
		//  To Display all important ingame variables 
		_Level = scr__GameMaster.mazeLevel;
		_timeLeft = scr__GameMaster.timeLeft;
		_orbs = scr__GameMaster.OrbCollected;

		// It will display the bonus time gained for a while
		if(displayBonusTimeDuration > 0){
			// Counts down by scaled time, so the bonus line stays frozen while time scale is 0.
			displayBonusTimeDuration -= 1 * Time.deltaTime;
			_bonusTime = "               +" + scr__GameMaster.bonusTime_Display.ToString("0.00");
		}
		else{
			_bonusTime = string.Empty;
		}
		
		if (scr__GameMaster.isNewHighScore){
			newHighScore = " (HighScore)";
		}
		else {
			newHighScore = string.Empty;
		}
		// In Game Status
		if(!scr__GameMaster.isGamePlay || scr__GameMaster.playerClone == null){
			inGameStatus.color = new Color(1,1,1,1);
			inGameStatus.text = "Orbs: " + _orbs + "\nLevel: -\nTime: -\n";
		}
		else{ 
			inGameStatus.color = new Color(1,1,1,1);
			inGameStatus.text = "Orbs: " + _orbs + "\nLevel: " + _Level + newHighScore + "\nTime: " + _timeLeft.ToString("0.00") + "\n" + _bonusTime;
		}// END If Else
	
	}// END void Update()
}// END public class scr_inGameStatus : MonoBehaviour 
