using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Shows best and average rank and level and the total games for one maze type at a time. 1 is
/// Quado, 2 is Hexo and 3 is Tripo.
/// </summary>
public class scr_ShowStatistic : MonoBehaviour {
	//===========================================//
	// Externals (Assets/Prefabs, Game Objects)  //
	//===========================================//
	public Text message;
	public GameObject dataManager;
	public GameObject button_Quado;
	public GameObject button_Hexo;
	public GameObject button_Tripo;
	public GameObject audioManagerPrefab;

	//==========================//
	//   Private Variables      //
	//==========================//
	
	// For calculating the statistics
	string mazeType;
	float bestLevel;
	string bestRank;
	int averageLevel;
	string averageRank;
	int totalGames;
	
	/// <summary>
	/// Only 1, 2 and 3 refresh the fields. Any other value leaves the last shown figures on screen.
	/// </summary>
	private int showType;

	// Use this for initialization
	void Start () {
		showType = 1;
		// Matches showType 1: the button for the type currently shown is disabled.
		button_Quado.GetComponent<Button>().interactable = false;
		button_Hexo.GetComponent<Button>().interactable = true;
		button_Tripo.GetComponent<Button>().interactable = true;
	}// END void Start ()
	
	// Update is called once per frame
	void Update () {
		// ---------------- For showing Statistic ---------------- //
		// Quado Maze
		if (showType == 1) {
			mazeType = "Quado Maze";
			bestLevel = dataManager.GetComponent<scr_DataManager>().bestLevel;
			bestRank = scr_EndGameStats.getPlayerRank(bestLevel);
			// The average is truncated to an int before its rank is looked up, so an average of
			// 7.8 shows level 7, "Contender".
			averageLevel = (int)dataManager.GetComponent<scr_DataManager>().averageLevel;
			averageRank = scr_EndGameStats.getPlayerRank (averageLevel);
			totalGames = dataManager.GetComponent<scr_DataManager>().totalGames;
		}
		// Hexo Maze
		if (showType == 2) {
			mazeType = "Hexo Maze";
			bestLevel = dataManager.GetComponent<scr_DataManager>().bestLevel_Hexo;
			bestRank = scr_EndGameStats.getPlayerRank (bestLevel);
			averageLevel = (int)dataManager.GetComponent<scr_DataManager>().averageLevel_Hexo;
			averageRank = scr_EndGameStats.getPlayerRank (averageLevel);
			totalGames = dataManager.GetComponent<scr_DataManager>().totalGames_Hexo;
		}
		// Tripo Maze
		if (showType == 3){
			mazeType = "Tripo Maze";
			bestLevel = dataManager.GetComponent<scr_DataManager>().bestLevel_Tripo;
			bestRank = scr_EndGameStats.getPlayerRank(bestLevel);
			averageLevel = (int)dataManager.GetComponent<scr_DataManager>().averageLevel_Tripo;
			averageRank = scr_EndGameStats.getPlayerRank(averageLevel);
			totalGames = dataManager.GetComponent<scr_DataManager>().totalGames_Tripo;
		}
		
		// Rebuilt every frame, so changes in the data manager show up right away.
		message.text = mazeType +
				"\n" +
				"\n"+ "Best Rank:                " + bestRank +
				"\n"+ "Best Level:              " + bestLevel +
				"\n"+ "\n" + "Average Rank:       " + averageRank +
				"\n"+ "Average Level:     " + averageLevel +
				"\n"+ "\n" + "Total Games:          " + totalGames + "\n";
	}// END public void Update ()
	
	/* ============================================================== */
	/* PRIVATE CODE STARTS HERE, THREAD WITH CAUTION!                 */
	/* ============================================================== */
	private void ButtonSound(){
		// How can you hear sound of button while time is stopped
		if (Time.timeScale == 0){ // If pause status,
			// The time scale is raised to 1 only for the sound call and set back to 0 afterwards,
			// so the pause is kept.
			Time.timeScale = 1; // The speed of time should return to normal, so that the button sound can be played.
			audioManagerPrefab.GetComponent<scr_AudioManager>().playSoundFX(4);
			Time.timeScale = 0; // After playing, The speed of time revert back to stop time.
		}
		else{ // If not pause status,
			audioManagerPrefab.GetComponent<scr_AudioManager>().playSoundFX(4);
		}
	}// END ButtonSound()
	
		/* ============================================================== */
		/* PUBLIC CODE THAT'S ONLY CALLED FROM Inspector                  */
		/* ============================================================== */
	public void Inspector_showType(int thisType){
		// Set before the buttons are toggled. Values outside 1 to 3 change showType but leave the
		// buttons as they were.
		showType = thisType;
		
		// For limiting the availability of maze type button.
		if (thisType == 1){
			button_Quado.GetComponent<Button>().interactable = false;
			button_Hexo.GetComponent<Button>().interactable = true;
			button_Tripo.GetComponent<Button>().interactable = true;
		}
		else if (thisType == 2){
			button_Quado.GetComponent<Button>().interactable = true;
			button_Hexo.GetComponent<Button>().interactable = false;
			button_Tripo.GetComponent<Button>().interactable = true;
		}
		else if (thisType == 3){
			button_Tripo.GetComponent<Button>().interactable = false;
			button_Quado.GetComponent<Button>().interactable = true;
			button_Hexo.GetComponent<Button>().interactable = true;
		}
		
		ButtonSound();
	}// END Inspector_showType
	
}// END public class scr_ShowStatistic : MonoBehaviour 
