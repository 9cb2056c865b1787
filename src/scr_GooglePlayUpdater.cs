using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

/// <summary>
/// Reports the current level to the leaderboard and achievements of the active maze type.
/// </summary>
public class scr_GooglePlayUpdater : MonoBehaviour {
		
	int mazeLevel;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void GooglePlayLeaderboard(){
		// Truncated to an int because ReportScore takes a long score. A level of 23.0 reports 23.
		mazeLevel = (int)scr__GameMaster.mazeLevel;
		
		// Quado Mode
		if(scr__GameMaster.mazeType == 1){
			Social.ReportScore (mazeLevel, "LEADERBOARD_ID_QUADO", (bool success) => {
				// Update the Leaderboard Record 
			});	
		}
		// Hexo Mode
		else if(scr__GameMaster.mazeType == 2){
			Social.ReportScore (mazeLevel, "LEADERBOARD_ID_HEXO", (bool success) => {
				// Update the Leaderboard Record  
			});	
		}
		// Tripo Mode
		else if(scr__GameMaster.mazeType == 3){
			Social.ReportScore (mazeLevel, "LEADERBOARD_ID_TRIPO", (bool success) => {
				// Update the Leaderboard Record
			});	
		}
	}// END GooglePlayLeaderboard()
	
	public void GooglePlayAchievement(){
		mazeLevel = (int)scr__GameMaster.mazeLevel;
		
		// Reported at 100% on every call, whatever the level.
		Social.ReportProgress ("ACHIEVEMENT_ID_GENERAL", 100.0f, (bool success) => {
			// update the achievement							
		});// END ReportProgress
		
		// For Different Mode
		if (scr__GameMaster.mazeType == 1){
			QuadoAchievement();
		}
		else if (scr__GameMaster.mazeType == 2){
			HexoAchievement();
		}
		else if (scr__GameMaster.mazeType == 3){
			TripoAchievement();
		}// END If Else
		
	}// END GooglePlayAchievement
	
	/* ============================================================== */
	/* PRIVATE CODE STARTS HERE, THREAD WITH CAUTION!                 */
	/* ============================================================== */
	private void QuadoAchievement(){
		// For updating achievements
		Social.ReportProgress ("ACHIEVEMENT_ID_GENERAL", 100.0f, (bool success) => {
			// update the achievement							
		});// END ReportProgress
		
		// The checks are separate ifs, so every threshold reached is reported. Level 35 unlocks
		// 11, 21 and 31.
		if(mazeLevel >= 11){
			Social.ReportProgress ("ACHIEVEMENT_ID_QUADO_11", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 21){
			Social.ReportProgress ("ACHIEVEMENT_ID_QUADO_21", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 31){
			Social.ReportProgress ("ACHIEVEMENT_ID_QUADO_31", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 41){
			Social.ReportProgress ("ACHIEVEMENT_ID_QUADO_41", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 51){
			Social.ReportProgress ("ACHIEVEMENT_ID_QUADO_51", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 61){
			Social.ReportProgress ("ACHIEVEMENT_ID_QUADO_61", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 71){
			Social.ReportProgress ("ACHIEVEMENT_ID_QUADO_71", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
	}// End QuadoAchievement
	
	/// <summary>
	/// Uses the same cumulative thresholds as Quado, without the general report.
	/// </summary>
	private void HexoAchievement(){
		// For updating achievements
		
		if(mazeLevel >= 11){
			Social.ReportProgress ("ACHIEVEMENT_ID_HEXO_11", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 21){
			Social.ReportProgress ("ACHIEVEMENT_ID_HEXO_21", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 31){
			Social.ReportProgress ("ACHIEVEMENT_ID_HEXO_31", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 41){
			Social.ReportProgress ("ACHIEVEMENT_ID_HEXO_41", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 51){
			Social.ReportProgress ("ACHIEVEMENT_ID_HEXO_51", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 61){
			Social.ReportProgress ("ACHIEVEMENT_ID_HEXO_61", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 71){
			Social.ReportProgress ("ACHIEVEMENT_ID_HEXO_71", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
	}// END HexoAchievement()
	
	/// <summary>
	/// Uses the same cumulative thresholds as Hexo.
	/// </summary>
	private void TripoAchievement(){
		// For updating achievements
		
		if(mazeLevel >= 11){
			Social.ReportProgress ("ACHIEVEMENT_ID_TRIPO_11", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 21){
			Social.ReportProgress ("ACHIEVEMENT_ID_TRIPO_21", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 31){
			Social.ReportProgress ("ACHIEVEMENT_ID_TRIPO_31", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 41){
			Social.ReportProgress ("ACHIEVEMENT_ID_TRIPO_41", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 51){
			Social.ReportProgress ("ACHIEVEMENT_ID_TRIPO_51", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 61){
			Social.ReportProgress ("ACHIEVEMENT_ID_TRIPO_61", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
		
		if(mazeLevel >= 71){
			Social.ReportProgress ("ACHIEVEMENT_ID_TRIPO_71", 100.0f, (bool success) => {
				// update the achievement							
			});
		}
	}// END TripoAchievement()
}// END public class scr_GooglePlayUpdater : MonoBehaviour 
