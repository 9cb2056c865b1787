using UnityEngine;

/// <summary>
/// Holds the state of the game that every script reads and writes, as statics, and the steps
/// from one maze to the next.
/// </summary>
public class scr__GameMaster : MonoBehaviour {
	//==========================//
	//   Game State             //
	//==========================//
	// 1 is Quado, 2 is Hexo and 3 is Tripo.
	public static int mazeType;
	public static float mazeLevel;
	// Cells on each side of the next maze to be built.
	public static int mazeSize = 5;
	public static bool isNewHighScore;
	public static bool isGamePlay;
	public static bool createLevel;

	public static int totalGames;
	public static int totalGames_Hexo;
	public static int totalGames_Tripo;

	public static int chanceUsed_video;
	public static int requiredOrbs;
	public static float OrbCollected;

	public static float timeLeft;
	public static float bonusTime_Display;

	//==========================//
	//   Scene Objects          //
	//==========================//
	public static GameObject playerClone;
	public static GameObject sceneTransition;
	public static GameObject GUI_LoadingScreen;

	// Seconds added for each maze finished, and how long the HUD shows them.
	const float bonusTime = 10f;
	const float bonusTimeDisplay = 2f;

	// Use this for initialization
	void Awake () {
		// Statics outlive the scene, so the prompt is set back to its start on each load.
		scr_TapToContinue.justStarted = true;
	}// END void Awake()

	public static void increaseMazeSize(){
		mazeSize += 1;
	}// END increaseMazeSize()

	public static void getBonusTime(){
		timeLeft += bonusTime;
		bonusTime_Display = bonusTime;
		scr_inGameStatus.displayBonusTimeDuration = bonusTimeDisplay;
	}// END getBonusTime()
}// END public class scr__GameMaster : MonoBehaviour 
