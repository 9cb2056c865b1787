/*
 * Each frame, the current maze level and high-score flag are read from scr__GameMaster and written
 * as a two-line summary into the endGameStatus text. The static getPlayerRank turns a level into a
 * rank title, and scr_ShowStatistic also calls it for best and average levels.
 */
using UnityEngine;
using UnityEngine.UI;


public class scr_EndGameStats : MonoBehaviour {
	//======================//
	//   External Objects   //
	//======================//
	public Text endGameStatus;	

	//======================//
	//   Private Variables  //
	//======================//
	float _Level;
	string rank;
	string newHighScore;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The level is re-read every frame, so the text follows any later change to mazeLevel
		// while this object is active.
		_Level = scr__GameMaster.mazeLevel;
		// The rank belongs to the level shown beside it.
		rank = getPlayerRank(_Level);

		if (scr__GameMaster.isNewHighScore){
			newHighScore = "   New HighScore!";
		}
		else {
			// An empty suffix leaves the level line ending right after the number.
			newHighScore = string.Empty;
		}

		// With level 12 and a new high score, this shows "LEVEL : 12   New HighScore!" and then
		// "RANK: Adept" on the next line.
		endGameStatus.text = "LEVEL : " + _Level.ToString() + newHighScore + "\nRANK: " + rank;
	}// END void Update ()

	// For calculating the statistics
	public static string getPlayerRank(float lvl){
		// Rank
		int _level = (int)lvl;
		// The cast drops any fraction toward zero, so 12.9 ranks as 12 ("Adept") and -0.5 ranks as
		// 0 ("-").
		switch (_level){
		// Level 0 gets a dash rather than a title.
		case  0: 	return "-";
		case  1:	return "Tenderfoot";
		case  2: 	return "Novice";
		case  3: 	return "Rookie";
		case  4: 	return "Casual";
			
		case  5: 	return "Trainee";
		case  6: 	return "Practitioner";
		case  7:	return "Contender";
		case  8: 	return "Pawn";
		case  9: 	return "Achiever";
			
		case 10:	return "Intermediate";
		case 11: 	return "Apprentice";
		case 12: 	return "Adept";
		case 13: 	return "Amateur";
		case 14: 	return "Hotshot";
			
		case 15: 	return "Leader";
		case 16: 	return "Pioneer";
		case 17: 	return "Captain";
		case 18: 	return "Professional";
		case 19: 	return "Specialist";
			
		case 20: 	return "Coach";
		case 21: 	return "Veteran";
		case 22: 	return "Scholar";
		case 23: 	return "Artist";
		case 24: 	return "Expert";
			
		case 25: 	return "Elite";
		case 26: 	return "Professor";
		case 27: 	return "Gosu";
		case 28: 	return "Genius";
		case 29: 	return "Deviant";
			
		case 30: 	return "Wiz";
		case 31: 	return "Prodigy";
		case 32: 	return "Ace";
		case 33: 	return "Knight";
		case 34: 	return "Hero";
			
		case 35: 	return "Elder";
		case 36: 	return "Beast";
		case 37: 	return "Templar";
		case 38: 	return "Champion";
		case 39: 	return "Archon";
			
		case 40: 	return "King";
		case 41: 	return "Maestro";
		case 42: 	return "Emperor";
		case 43: 	return "master";
		case 44: 	return "Guru";
			
		case 45: 	return "Boss";
		case 46: 	return "Tyrant";
		case 47: 	return "Grandmaster";
		case 48: 	return "Marvel";
		case 49: 	return "Bonjwa";
			
		case 50: 	return "Saint";
		case 51: 	return "Legend";
		case 52: 	return "Monster";
		case 53: 	return "Savior";
		case 54: 	return "Miracle";
			
		case 55: 	return "Physhic";
		case 56: 	return "Alien";
		case 57: 	return "Destroyer";
		case 58: 	return "Terminator";
		case 59: 	return "Titan";
			
		case 60: 	return "Superhuman";
		case 61: 	return "The Chosen One";
		case 62: 	return "Outworlder";
		case 63: 	return "Diablo";
		case 64: 	return "Azura";
			
		case 65: 	return "Angel";
		case 66: 	return "Arch-Angel";
		case 67: 	return "Demi-God";
		case 68: 	return "Immortal";
		case 69: 	return "God";
			
		case 70: 	return "Ultima";
			
		// Any level above 70 or below 0 falls through to this title.
		default: return "Hacker";
		}
	}// END public static string getPlayerRank
}// END public class scr_EndGameStats : MonoBehaviour 
