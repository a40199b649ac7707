/*
 * Drives the level list. Awake caches twelve objects by name, and Start, then every Update,
 * deactivates the object for level n+1 once the saved key "g" + n is 1, which game_manger writes
 * when level n is cleared. Each sceneN button method stores its number in the static
 * game_manger.i, shows the loading object, requests an interstitial and loads a game scene whose
 * game_manger reads i in Awake. btn_back swaps this panel for the main one.
 */
using UnityEngine;

public class level_selection : MonoBehaviour {
	private GameObject level2;
	private GameObject level3;
	private GameObject level4;
	private GameObject level5;
	private GameObject level6;
	private GameObject level7;
	private GameObject level8;
	private GameObject level9;
	private GameObject level10;
	private GameObject level11;
	private GameObject level12;
	private GameObject level13;

	public GameObject loading;

	/// <summary>
	/// GameObject.Find only finds active objects, so all twelve must be active at this point; once
	/// cached, they can still be reached after Start hides them.
	/// </summary>
	void Awake ()
	{
		level2 = GameObject.Find ("2l");
		level3 = GameObject.Find ("3l");
		level4 = GameObject.Find ("4l");
		level5 = GameObject.Find ("5l");
		level6 = GameObject.Find ("6l");
		level7 = GameObject.Find ("7l");
		level8 = GameObject.Find ("8l");
		level9 = GameObject.Find ("9l");
		level10 = GameObject.Find ("10l");
		level11 = GameObject.Find ("11l");
		level12 = GameObject.Find ("12l");
		level13 = GameObject.Find ("13l");
		// An Inspector reference, hidden here so that it only shows once a level is picked.
		loading.SetActive (false);
	}

	// Use this for initialization
	void Start ()
	{

		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install nothing is hidden.
		// Example: "g3" equal to 1 hides the object named "4l".
		if (PlayerPrefs.GetInt("g1")== 1)
		{
			level2.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g2")== 1)
		{
			level3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g3")== 1)
		{
			level4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g4")== 1)
		{
			level5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g5")== 1)
		{
			level6.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g6")== 1)
		{
			level7.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g7")== 1)
		{
			level8.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g8")== 1)
		{
			level9.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g9")== 1)
		{
			level10.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g10")== 1)
		{
			level11.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g11")== 1)
		{
			level12.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g12")== 1)
		{
			level13.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Repeats the Start checks every frame, so a key written while this list is open takes
		// effect without reopening it.
		if (PlayerPrefs.GetInt("g1")== 1)
		{
			level2.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g2")== 1)
		{
			level3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g3")== 1)
		{
			level4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g4")== 1)
		{
			level5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g5")== 1)
		{
			level6.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g6")== 1)
		{
			level7.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g7")== 1)
		{
			level8.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g8")== 1)
		{
			level9.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g9")== 1)
		{
			level10.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g10")== 1)
		{
			level11.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g11")== 1)
		{
			level12.SetActive(false);
		}
		if (PlayerPrefs.GetInt("g12")== 1)
		{
			level13.SetActive(false);
		}
	}
	
	/// <summary>
	/// Setting the static i before the load is what tells the next scene's game_manger which level
	/// to set up.
	/// </summary>
	public void scene1()
	{

		game_manger.i = 1;
        loading.SetActive(true);
        AdsManager.Instance.ShowInterstitial();
        // Levels 1 to 4 load build index 1, and levels 5 to 13 load build index 2.
        Application.LoadLevel(1);
		
	}

	public void scene2()
	{

		game_manger.i= 2;
        loading.SetActive(true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel(1);
		
		
	}

	public void scene3()
	{

		game_manger.i = 3;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel(1);
		
	}

	public void scene4()
	{

		game_manger.i= 4;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel(1);
		
	}

	public void scene5()
	{

		game_manger.i = 5;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel (2);
		
	}

	public void scene6()
	{

		game_manger.i = 6;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel (2);
		
	}

	public void scene7()
	{
		game_manger.i= 7;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel(2);
		
	}

	public void scene8()
	{

		game_manger.i = 8;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel(2);
		
	}

	public void scene9()
	{

		game_manger.i= 9;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel (2);
		
	}

	public void scene10()
	{

		game_manger.i = 10;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel(2);
		
	}

	public void scene11()
	{

		game_manger.i = 11;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel (2);
		
	}


	public void scene12()
	{

		game_manger.i = 12;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel(2);
		
	}

	public void scene13()
	{

		game_manger.i= 13;
		loading.SetActive (true);
        AdsManager.Instance.ShowInterstitial();
        Application.LoadLevel(2);
		
	}


	/// <summary>
	/// Inspector references used only by btn_back.
	/// </summary>
	public GameObject level_pan;
	public GameObject main_pan;

	/// <summary>
	/// Sets MAIN_SCENE.IsTrue before switching panels, the same value that wait in game_manger sets
	/// when returning to the menu.
	/// </summary>
	public void btn_back()
	{
		AdsManager.Instance.QuitorBackPress();
		MAIN_SCENE.IsTrue = true;
		level_pan.SetActive (false);
		main_pan.SetActive (true);
	}
}
