/*
 * Sets a fixed font size on the UI Text of each assigned object once, at Start, so the sizes come
 * from this list rather than from the scene. Every field must be assigned in the inspector, and
 * its object must carry a Text component. Otherwise Start throws at that line, and the sizes after
 * it are never set.
 */
using UnityEngine;
using UnityEngine.UI;

public class scr_FontManager : MonoBehaviour {

	/// <summary>
	/// Each of these objects is read only through GetComponent&lt;Text&gt;(), so an object without
	/// a Text component fails in Start.
	/// </summary>
	public GameObject GUI_InGameStatus;
    public GameObject GUI_LoadingScreen;
    public GameObject GUI_EndGameStats;

    public GameObject GUI_GameOver;
    public GameObject GUI_FreeOrbs;
    public GameObject GUI_SaveOrNot;
    public GameObject GUI_TapToContinue;
    public GameObject GUI_WatchVideo;
    public GameObject GUI_UseOrbs;
    public GameObject GUI_MessageRewardFailed;
    public GameObject GUI_MessageFreeOrbsFailed;

    public GameObject GUI_About;
    public GameObject GUI_Statistic;
    public GameObject GUI_Text_Reset;

    public GameObject GUI_MazeSelection;
    public GameObject GUI_Quado;
    public GameObject GUI_Hexo;
    public GameObject GUI_Tripo;

    public GameObject GUI_Sensitivity;
    public GameObject GUI_DriftingSpeed;
    public GameObject GUI_FallingSpeed;
    public GameObject GUI_SoundFX;
    public GameObject GUI_DisplayControlPad;
    public GameObject GUI_DisplaySnowFlake;

    public GameObject GUI_SignInOut;
    public GameObject GUI_Leaderboard;
    public GameObject GUI_Achievement;
    public GameObject GUI_FailedMessage;

    public GameObject GUI_Unlock;
    public GameObject GUI_ViewStore;

	// Use this for initialization
	void Start () {
        // Headings such as the loading, game-over and maze-selection titles use 110; body text and
        // messages use 30 to 80.
        GUI_InGameStatus.GetComponent<Text>().fontSize = 60;
		GUI_LoadingScreen.GetComponent<Text>().fontSize = 110;
        GUI_EndGameStats.GetComponent<Text>().fontSize = 70;

        GUI_SaveOrNot.GetComponent<Text>().fontSize = 80;
        GUI_GameOver.GetComponent<Text>().fontSize = 110;
        GUI_FreeOrbs.GetComponent<Text>().fontSize = 60;
        GUI_TapToContinue.GetComponent<Text>().fontSize = 110;
        GUI_WatchVideo.GetComponent<Text>().fontSize = 50;
        GUI_UseOrbs.GetComponent<Text>().fontSize = 50;
        // The two failure messages, like GUI_FailedMessage below, use the smallest size, 30.
        GUI_MessageRewardFailed.GetComponent<Text>().fontSize = 30;
        GUI_MessageFreeOrbsFailed.GetComponent<Text>().fontSize = 30;

        GUI_About.GetComponent<Text>().fontSize = 40;
        GUI_Statistic.GetComponent<Text>().fontSize = 50;
        GUI_Text_Reset.GetComponent<Text>().fontSize = 40;

        GUI_MazeSelection.GetComponent<Text>().fontSize = 110;
        GUI_Quado.GetComponent<Text>().fontSize = 80;
        GUI_Hexo.GetComponent<Text>().fontSize = 80;
        GUI_Tripo.GetComponent<Text>().fontSize = 80;

        // All six settings labels share 55; changing one alone makes that row differ from the
        // rest.
        GUI_Sensitivity.GetComponent<Text>().fontSize = 55;
        GUI_DriftingSpeed.GetComponent<Text>().fontSize = 55;
        GUI_FallingSpeed.GetComponent<Text>().fontSize = 55;
        GUI_SoundFX.GetComponent<Text>().fontSize = 55;
        GUI_DisplayControlPad.GetComponent<Text>().fontSize = 55;
        GUI_DisplaySnowFlake.GetComponent<Text>().fontSize = 55;

        // The sign-in, leaderboard and achievement labels use the same 55 as the settings rows.
        GUI_SignInOut.GetComponent<Text>().fontSize = 55;
        GUI_Leaderboard.GetComponent<Text>().fontSize = 55;
        GUI_Achievement.GetComponent<Text>().fontSize = 55;
        GUI_FailedMessage.GetComponent<Text>().fontSize = 30;

        GUI_Unlock.GetComponent<Text>().fontSize = 60;
        GUI_ViewStore.GetComponent<Text>().fontSize = 60;

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
