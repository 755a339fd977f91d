/*
 * Runs a scripted session on the stub engine: it spins two propellers and logs their angles, then
 * loads levels, adds a Teldetix, and pauses and resumes.
 */
using System;
using UnityEngine;

new GameObject().AddComponent<AppChair>();
PropellerRotate propeller = new GameObject().AddComponent<PropellerRotate>();
PropellerRotatedownsideup downsideup = new GameObject().AddComponent<PropellerRotatedownsideup>();
propeller.angleRotationSpeed = downsideup.angleRotationSpeed = 90;
propeller.angleOffset = 30;
Play(2);
foreach(MonoBehaviour spinner in new MonoBehaviour[] { propeller, downsideup })
	Debug.Log(spinner + " at " + 2 * MathF.Acos(spinner.transform.localRotation.w) * 180 / MathF.PI + " degrees");
Play(2);
foreach(string level in new[] { "MainMenu", "helicopter select", "levelselectingstyle", "level1" })
	Application.LoadLevel(level);
new GameObject().AddComponent<Teldetix>();
Play(1);
Application.LoadLevel("levelselectingstyle");
Resume();
Play(6);
Resume();

void Play(float seconds) {
	// Frames are a quarter second long, so Play(2) runs eight of them.
	for(float end = Time.time + seconds; Time.time < end;)
		Application.PlayFrame(0.25f);
	Debug.Log("t = " + Time.time + " s");
}

void Resume() {
	// Pausing and then unpausing sends OnApplicationPause with true, then with false.
	Application.Pause(true);
	Application.Pause(false);
}
