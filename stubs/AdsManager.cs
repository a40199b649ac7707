// A stand-in for the ad service, not the service itself: it shows no ad; it prints and records
// which one was asked for.
using System.Collections.Generic;
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();
	public readonly List<string> asked = new List<string>();

	void ask(string ad)
	{
		asked.Add(ad);
		MonoBehaviour.print("ad asked for: " + ad);
	}

	public void ShowStartappSplash() { ask("ShowStartappSplash"); }
	public void ShowInterstitial() { ask("ShowInterstitial"); }
	public void QuitorBackPress() { ask("QuitorBackPress"); }
	public void LevelFailedAD() { ask("LevelFailedAD"); }
	public void LevelClearedAD() { ask("LevelClearedAD"); }
	public void LevelPausedAD() { ask("LevelPausedAD"); }
}
