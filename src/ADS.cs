/*
 * Sets the localization language from the system language, falling back to "en", and flashes a
 * random controls tip. It also maps key shortcuts to the store or to scene 0, and shows a Unity
 * Ads rewarded video that grants 100 coins when it finishes. Scene loads are gated on the stored
 * "level" value and then run asynchronously. The operation field both blocks a second load and
 * tells OnGUI to draw the progress percentage and a localized loading label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
using System.Collections;
using SmartLocalization;
public class Ads : MonoBehaviour
{

    public bool AmazonMarketAds;
    public Font fontD;
    AsyncOperation operation;
    public GameObject v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12, v13, v14, v15, v16, v17,v18;
    public GameObject s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13, s14, s15, s16, s17, s18, s19,s20;
    public GameObject a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13;
    LanguageManager thisLanguageManager;
    public bool AnimalHunt;
    /// <summary>
    /// Static, so one counter is shared by every Ads instance and persists across scene loads.
    /// </summary>
    public static int adCount = 0;
    void Start(){
    	// Start repeats the language choice Awake already made.
    	thisLanguageManager = LanguageManager.Instance;
		var systemLanguage = thisLanguageManager.GetSupportedSystemLanguage();
		if(systemLanguage != null){
			thisLanguageManager.ChangeLanguage(systemLanguage);
		} else {
			thisLanguageManager.ChangeLanguage("en");
		}	
		// The integer overload excludes the upper bound, so tip is 1 to 4 and a 4 falls through to
		// the default tip.
		int tip = UnityEngine.Random.Range(1,5);
			switch(tip) {
			case 1:
				ScoreFlash.Push("Use WASD Keys to move");
				break;
			case 2:
				ScoreFlash.Push("Use mouse to aim and shoot and click middle button to zoom");
				break;
			case 3:
				ScoreFlash.Push("Use Comma to toggle Survival / Mission mode");
				break;
			default:
				ScoreFlash.Push("Use E - Running, F - Change Weapon");
				break;
			}
	
	}
    void Awake()
    {
    	// Only the first TouchController found is disabled.
    	TouchController touch = FindObjectOfType<TouchController>();
    	if(touch != null){
    		touch.gameObject.SetActive(false);
    	}
    	thisLanguageManager = LanguageManager.Instance;
		var systemLanguage = thisLanguageManager.GetSupportedSystemLanguage();
		if(systemLanguage != null){
			thisLanguageManager.ChangeLanguage(systemLanguage);
		} else {
			thisLanguageManager.ChangeLanguage("en");
		}
        Debug.Log("Awake");
        // The counter is logged after the increment; the check below then sets it back to 0
        // whenever it is not negative.
        adCount++;
        Debug.Log("Awake: " + adCount);
        if (adCount >= 0) {
            adCount = 0;
        }
    }
	public void Update() {
		if(CFInput.GetButton("RateUs")){
			// This loads synchronously, unlike LoadScene, and does not check operation.
			Application.LoadLevel("Store");
		}
		if(CFInput.GetKeyDown(KeyCode.Backslash)){
			Application.LoadLevel(0);
		}
	}
	public void ShowRewardedAd(){
		ShowOptions options = new ShowOptions();
        options.pause = true;
        // Unity Ads calls this after the video closes, passing how it ended.
        options.resultCallback = HandleShowResultWithReward;
		
		// Without a ready ad, the player only gets the flash message and no callback runs.
		if (Advertisement.isReady()){    
			 Advertisement.Show("rewardedVideoZone", options);
		} else {
			ScoreFlash.Push("No Videos To Show, Try again Later!");
		}
	}
	private void HandleShowResultWithReward(ShowResult result) {
		switch (result){
			case ShowResult.Finished:
				Debug.Log("The ad was successfully completed. Rewarding the player...");
				// give your reward here
				if (SIS.DBManager.GetInstance()){
					SIS.DBManager.IncreaseFunds("coins", 100);
				}
				break;
			case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError("The ad failed to be shown.");
				break;
		}
	}
	public void LoadScene(string sceneName) {
		// Once a load starts, operation is never cleared, so later calls on this instance are
		// ignored.
		if (!string.IsNullOrEmpty(sceneName) && operation == null) {
            // Each gate compares the stored "level" value against a threshold. For example, "Level
            // 4" with a level of 20 fails 20 < 25, so the message shows and nothing loads. If
            // there is no DBManager, every gate is skipped.
            if (sceneName == "Level 2" && SIS.DBManager.GetInstance() && SIS.DBManager.GetPlayerData("level").AsInt < 10) {
                ScoreFlash.Push("You need at least 10 kills to access this region");
                return;
            }
            if (sceneName == "Level 3" && SIS.DBManager.GetInstance() && SIS.DBManager.GetPlayerData("level").AsInt < 15) {
            ScoreFlash.Push("You need at least 15 kills to access this region");
                return;
            }
            if (sceneName == "Level 4" && SIS.DBManager.GetInstance() && SIS.DBManager.GetPlayerData("level").AsInt < 25) {
                ScoreFlash.Push("You need at least 25 kills to access this region");
                return;
            }
            if (sceneName == "Level 5" && SIS.DBManager.GetInstance() && SIS.DBManager.GetPlayerData("level").AsInt < 30) {
                ScoreFlash.Push("You need at least 30 kills to access this region");
                return;
            }
            if (sceneName == "Level 6" && SIS.DBManager.GetInstance() && SIS.DBManager.GetPlayerData("level").AsInt < 40) {
                ScoreFlash.Push("You need at least 40 kills to access this region");
                return;
            }
            if (sceneName == "Level 7" && SIS.DBManager.GetInstance() && SIS.DBManager.GetPlayerData("level").AsInt < 50) {
                ScoreFlash.Push("You need at least 50 kills to access this region");
                return;
            }
            StartCoroutine(loadAsync(sceneName));
        }
    }
    IEnumerator loadAsync(string levelName) {
        operation = Application.LoadLevelAsync(levelName);
		while (!operation.isDone) {
			// Yields once per frame, so progress is logged each frame until the load finishes.
			yield return operation.isDone;
			Debug.Log("loading progress: " + operation.progress);
        }
        Debug.Log("load done");
	}
	void OnGUI () {
		GUIStyle guiStyle = new GUIStyle();
		guiStyle.normal.textColor = Color.red;
		guiStyle.alignment = TextAnchor.UpperLeft;
		// The global skin font is replaced on every OnGUI call.
		GUI.skin.font = fontD;
        // N0 rounds to a whole number, so a progress of 0.456 shows as "46%". The label sits 50
        // pixels left of the screen's horizontal centre.
        if (operation != null) {
            GUI.Label(
                new Rect(
                    Screen.width / 2 - 50, Screen.height / 2,
                    Screen.width, 50),
                string.Format("{0:N0}%", operation.progress * 100),
                guiStyle
                );
            GUI.Label(
                new Rect(
                    Screen.width / 2 - 50, Screen.height / 2 - 50,
                    Screen.width, 50),
                thisLanguageManager.GetTextValue("Dinos.Loading"),
                guiStyle
                );
        }
    }
}
