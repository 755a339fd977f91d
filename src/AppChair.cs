using UnityEngine;
using System.Collections;

public class AppChair : MonoBehaviour {
	public float safetyTimer;
	public float safetyTimerTime = 5f;
	public bool SafetyTimerOn = false;

	public static AppChair Instance;
	public string prevScene;
	public string currentScene;
	
	
	
	
	// Use this for initialization
	void Awake () {
		//	Make a new instance if we don't already have one
		if(Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
		//	Our instance has already been created so we need to destroy this object
		else if(Instance != this) {
			Destroy(gameObject);
		}

		// Runs on duplicates too, before their destruction.
		prevScene = "MainMenuIntro";
		currentScene = "MainMenuIntro";
		
	}

	public float firstAdDelay = 3.0f;
	
	private bool firstShown = false;
	
	System.Collections.IEnumerator WaitFirst() {
		firstShown = false;
		yield return new WaitForSeconds(firstAdDelay);
		firstShown = true;
		ShowAdSafely();
	}
	
	// Use this for initialization
	void Start () {
		StartCoroutine(WaitFirst());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//	Safety Timer makes sure that won't spend
	//	too much time consecutively watching ads
	void SafetyTimerStart() {
		// Stopping all coroutines also cancels a pending first-ad wait, so an ad shown early
		// suppresses the launch ad.
		StopAllCoroutines();
		firstShown = true;
		StartCoroutine(SafetyTimer());
	}
	
	IEnumerator SafetyTimer() {
		SafetyTimerOn = true;
		// Counts down in real frame time; with the default 5 seconds, ads are blocked for about 5
		// seconds after each one.
		safetyTimer = safetyTimerTime;
		while(safetyTimer > 0) {
			safetyTimer -= Time.deltaTime;
			yield return new WaitForEndOfFrame();
		}
		SafetyTimerOn = false;
		safetyTimer = 0;
	}
	
	/// <summary>
	/// Scene names are compared exactly, so case must match.
	/// </summary>
	void OnLevelWasLoaded() {
		prevScene = currentScene;
		currentScene = Application.loadedLevelName;
		if(Application.loadedLevelName == "MainMenu")
			return;
		
		if(Application.loadedLevelName == "MainGameIntro")
			return;
		
		// Only the level selection scene triggers this ad, and it bypasses the cooldown.
		if (currentScene == "levelselectingstyle" && prevScene != "MainMenu" && prevScene != "helicopter select"){
			ShowAd();
		}
	}
	
	void OnApplicationPause(bool pause) {
		// Resume ads wait until the first ad is shown.
		if (!firstShown)
			return;
		
		if (pause) {
		} else {
			ShowAdSafely();
		}
	}

	public void ShowAd() {
		SafetyTimerStart();

		Debug.Log("Showing appchair ad!");
		AdMediator.showInterstitial();
	}

	public void ShowAdSafely() {
		if(SafetyTimerOn){
			Debug.Log("Won't show ad. Safety first!");
			return;
		}
		ShowAd();
	}
}
