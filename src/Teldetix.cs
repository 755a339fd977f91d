using UnityEngine;

public class Teldetix : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Shows an interstitial every time this scene starts, with no cooldown check.
		AdMediator.showInterstitial();
	}
}
