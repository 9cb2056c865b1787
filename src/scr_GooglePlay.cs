using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

/// <summary>
/// Handles Play Games sign-in and sign-out, and shows the leaderboard and achievement screens.
/// </summary>
public class scr_GooglePlay : MonoBehaviour {
	//===========================================//
	// Externals (Assets/Prefabs, Game Objects)  //
	//===========================================//
	public Sprite sprite_signIn;
	public Sprite sprite_signOut;

	public GameObject GUI_GooglePlay;
	public GameObject Button_SignInOut;
	public GameObject Text_SignInOut;
	public GameObject Text_SignInFailed;
	public GameObject Button_Leaderboard;
	public GameObject Button_Achievement;
	public GameObject dataManager;

	//==========================//
	//   Sign In Status         //
	//==========================//
	public bool isSignIn;

	// Use this for initialization
	void Awake () {
		// Must run before any Social call, so that Social is routed to Play Games.
		GooglePlayGames.PlayGamesPlatform.Activate();
		
		dataManager.GetComponent<scr_DataManager>().LoadSignInStatus();
		// Always starts as signed out. Only a successful Authenticate callback sets it to true.
		isSignIn = false;
	}
	
	// Use this for initialization
	void Start () {
		// Tries to sign in again automatically if the player was signed in last time.
		if(dataManager.GetComponent<scr_DataManager>().isSignIn == true)
			Inspector_GooglePlaySignInOut();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Inspector_GooglePlaySignInOut(){
		// If not signed in
		if(!isSignIn){
			// The callback runs later. Until it fires, the button and flag still show the
			// signed-out state.
			Social.localUser.Authenticate((bool success)=>
			                              {
				// If autentication is successful
				if(success){
					// Message to player
					Text_SignInFailed.GetComponent<Text>().text = "Successfully Sign In";
					
					// The Sign In/Out button
					Button_SignInOut.GetComponent<Image>().sprite = sprite_signOut;
					Text_SignInOut.GetComponent<Text>().text = "Sign Out";
										
					isSignIn = true;
					// The saved status is written only on success, so a failed attempt keeps the
					// old saved value.
					dataManager.GetComponent<scr_DataManager>().isSignIn = true;
					dataManager.GetComponent<scr_DataManager>().SaveSignInStatus();
				}
				else{
					isSignIn = false;
					
					// Failed Message
					Text_SignInFailed.GetComponent<Text>().text = "Please Check Your Internet Connection.";
				}// END if success
				
			});// END Social.localUser.Authenticate((bool success)
		}
		else if(isSignIn){ // If signed in
			// Sign out from Google Play service.
			PlayGamesPlatform.Instance.SignOut();
			
			// Message to player
			Text_SignInFailed.GetComponent<Text>().text = "Successfully Sign Out";
			
			// the Sign In/Out button
			Button_SignInOut.GetComponent<Image>().sprite = sprite_signIn;
			Text_SignInOut.GetComponent<Text>().text = "Sign In";
						
			isSignIn = false;
			// Saving false here stops the automatic sign-in on the next launch.
			dataManager.GetComponent<scr_DataManager>().isSignIn = false;
			dataManager.GetComponent<scr_DataManager>().SaveSignInStatus();
		}// END If Else
	}// END public void Inspector_GooglePlaySignInOut()
	
	public void Inspector_GooglePlayLeaderBoard(){
		// If User is already signed in before
		if (PlayGamesPlatform.Instance.IsAuthenticated()){
			Social.ShowLeaderboardUI();
		}// END if isAuthenicate
		else { // If not signed in 
			Text_SignInFailed.GetComponent<Text>().text = "Please sign in to save your progress, scores and achievements";
		}// END if ELSE
		
	}// END public void Inspector_GooglePlayLeaderBoard()
	
	public void Inpector_GooglePlayAcheivement(){
		// If User is already signed in before
		if (PlayGamesPlatform.Instance.IsAuthenticated()){
			Social.ShowAchievementsUI();
		}// END If isAuthenticated
		else { // If not signed in 
			Text_SignInFailed.GetComponent<Text>().text = "Please sign in to save your progress, scores and achievements";
		}// END if ELSE
		
	}// END public void Inpector_GooglePlayAcheivement()
	
	/// <summary>
	/// Clears the status line used for every sign-in message.
	/// </summary>
	public void Inspector_ResetFailedMessage(){
		Text_SignInFailed.GetComponent<Text>().text = string.Empty;
	}
}// END public class scr_GooglePlay : MonoBehaviour 
