/*
 * Sets up Google Play Games as the active Social platform, signs the player in, and fills the
 * main-menu labels with the user name and local top score. It also reports that score to a
 * leaderboard and opens the leaderboard UI. The name is cached under "userName" in PlayerPrefs, so
 * the last known value shows before sign-in finishes. Debug messages go to the log and the
 * optional text only when AdsManager.showLogMsgs is set.
 */
using UnityEngine;
using GooglePlayGames; 
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class UsingLeaderboard : MonoBehaviour {

	public GameObject mainMenuUserBOX;
	public Text mainMenuUserName, mainMenuUserScores, debugTxt;
	public Button showScoreButton;

	void Start () {

	
		// The platform must be activated before any Social.localUser call below, since activation
		// makes it the Social platform.
		PlayGamesPlatform.InitializeInstance (PlayGamesClientConfiguration.DefaultConfiguration);
		PlayGamesPlatform.Activate();

		AuthenticatePlayer ();

		if (mainMenuUserName != null) {
			mainMenuUserName.text = PlayerPrefs.GetString ("userName", "-");
		}
		if (mainMenuUserScores != null) {
			// The top score is stored as a float, and the cast truncates it, so 1234.9 shows as
			// 1234.
			mainMenuUserScores.text = "Top Score :" + (long)PlayerPrefs.GetFloat ("PlayerTopScoreLocal", 0);
		}
		}

	void AuthenticatePlayer(){
	
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate ();

	
		if (!Social.localUser.authenticated) {
		
			Social.Active.localUser.Authenticate (ProcessAuthentication);
		
		} else {
			FillData();

		}
	}

	void FillData(){
		if (mainMenuUserBOX != null) {
			mainMenuUserBOX.SetActive(true);
		}

		if (mainMenuUserName != null) {
			mainMenuUserName.text = Social.localUser.userName.ToUpper();
			// The upper-cased name is saved so the next Start shows it right away.
			PlayerPrefs.SetString("userName", mainMenuUserName.text);
			PlayerPrefs.Save();

			if (mainMenuUserScores != null) {
				mainMenuUserScores.text = "Top Score :" + (long)PlayerPrefs.GetFloat ("PlayerTopScoreLocal", 0);
			}
	}
}
	

	void ProcessAuthentication( bool success )
	{
		
		
		if ( success ) {
			
			FillData();
			
			showLogMsg("\nAuthenticated, checking scores");
		
			
		} else{			
			showLogMsg( "\nFailed to authenticate" );
		}

		// The score label is refreshed whether or not sign-in succeeded.
		if (mainMenuUserScores != null) {
			mainMenuUserScores.text = "Top Score :" + (long)PlayerPrefs.GetFloat ("PlayerTopScoreLocal", 0);
		}
		
	}


	public void onShowScoreClicked(){
		
		PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER");
	    
	 }
	
	
	public void GC_ReportHighScore(){

		// The score is read before any sign-in, so the same value is reported after
		// authenticating.
		long scores = (long)PlayerPrefs.GetFloat ("PlayerTopScoreLocal", 0);
		
		if(Social.localUser.authenticated){
			
			Social.ReportScore(scores,"LEADERBOARD_ID_PLACEHOLDER",(bool success)=>{
				if(success){
					
					showLogMsg ("successfully reported");
					
				}else{
					showLogMsg ("Something... wrong on report score");
					
				}
			});
			
		}else{
			
			// If this sign-in fails, nothing is reported or logged.
			Social.localUser.Authenticate((bool success)=>{
				if(success){
					Social.ReportScore(scores,"LEADERBOARD_ID_PLACEHOLDER",(bool success1)=>{
						if(success1){
							
							showLogMsg ("successfully reported");
							
						}else{
							showLogMsg ("Something... wrong on report score");
							
						}
					});
				}
				
			});
		}
	}


	void showLogMsg(string msg){
		
		if (AdsManager.showLogMsgs) {
			Debug.Log (msg);
			// An unassigned or destroyed Text evaluates false here and is skipped.
			if (debugTxt) {
				debugTxt.text += msg;
			}
		}
	}


	void Awake () {
	
	}
	

	void Update () {
	
	}
}
