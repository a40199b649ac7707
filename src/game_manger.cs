/*
 * Runs one driving level. Awake turns the static level number i into the saved "scene" key, shows
 * that level's scene object, places the player and sets the countdown. Start hides the panels and
 * resets the flags, and Update counts down and ends the level. Other scripts can set the static
 * gamesucced and gamefailed flags; Update then freezes the player, hides the controls and shows
 * the result panel. The static i keeps its value across scene loads: level_selection sets it
 * before loading, a clear raises it by one, and Update turns it into saved unlock keys, while UI
 * buttons call the public methods to pause, resume, reload or leave.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class game_manger : MonoBehaviour 
{
	
	//flags and bool
	public static bool gamesucced=false;
	public static bool gamefailed=false;
	
	//text objects
	public Text show_time;
	
	//panels
	public GameObject failed_panel;
	public GameObject succed_panel;
	public GameObject paused_panel;
	
	// buttons
	public GameObject paused_btn;
	public GameObject time_btn;
	
	//game scenes
	public GameObject scene1;
	public GameObject scene2;
	public GameObject scene3;
	public GameObject scene4;
	public GameObject scene5;
	public GameObject scene6;
	public GameObject scene7;
	public GameObject scene8;
	public GameObject scene9;
	public GameObject scene10;
	public GameObject scene11;
	public GameObject scene12;
	public GameObject scene13;
	
	public GameObject obstacle1;
	
	
	
	//increments
	private GameObject loading;
	/// <summary>
	/// Limits the level increment in Update to one per load, because the success branch runs every
	/// frame while gamesucced stays true.
	/// </summary>
	private int c_nter=0;
	
	// timer
	float timer = 150f;
	 private GameObject player;
	
		//  cantrols 
		public GameObject brake;
		public GameObject speed;
		public GameObject handbrake;
		public GameObject left;
		public GameObject right;
		
		public GameObject[] cantrol_can;
		
		public bool pauseee;
	/// <summary>
	/// Current level number, 1 to 13 in the cases handled. Being static, it keeps its value across
	/// Application.LoadLevel, which is how level_selection passes the choice in and how a clear
	/// carries over to the next load.
	/// </summary>
	public static int i = 1;
	
    /// <summary>
    /// Shared by the failure and success branches, so at most one result ad is requested per load.
    /// </summary>
    private int add_count =0;
	void Awake ()
	{
		// Written before the checks below so that scripts reading the "scene" key, such as
		// material_arrow, see the same level as this one.
		PlayerPrefs.SetInt("scene",i);
		print (PlayerPrefs.GetInt("scene"));
		// Needs exactly one object tagged Player in the loaded scene, because every method below
		// uses player without a null check.
		player = GameObject.FindGameObjectWithTag ("Player");
		// Each case sets the time limit, shows one scene object and puts the player at its start
		// pose. A level number outside 1 to 13 matches no case, so timer keeps its 150 default and
		// no scene object is shown.
		if (PlayerPrefs.GetInt("scene") == 1) {
			timer = 90f;
			scene1.SetActive(true);			
			player.transform.position = new Vector3(-30.4f,2.15f,-474.1f);
			player.transform.rotation = Quaternion.Euler(0f,0f,0f);
			
		}
		if (PlayerPrefs.GetInt("scene") == 2) {
			timer = 150f;
			scene2.SetActive(true);
			player.transform.position = new Vector3(-10.38f,3.7f,-351.2f);
			player.transform.rotation = Quaternion.Euler(0f,173.2709f,0f);
		}
		if (PlayerPrefs.GetInt("scene") == 3) {
			timer = 210f;
			scene3.SetActive(true);
			player.transform.position = new Vector3(-104.1f,3.7f,-430.9f);
			player.transform.rotation = Quaternion.Euler(0f,360.0788f,0f);
			
		}
		if (PlayerPrefs.GetInt("scene") == 4) {
			timer = 250f;
			scene4.SetActive(true);
			player.transform.position = new Vector3(-109.14f,3.3f,-419.32f);
			player.transform.rotation = Quaternion.Euler(0f,175.9997f,0f);
		}	
		if (PlayerPrefs.GetInt("scene") == 5) {
			timer = 280f;
			scene5.SetActive(true);
			player.transform.position = new Vector3(109.355f,1.7f,-55.36f);
			player.transform.rotation = Quaternion.Euler(0f,358.4607f,0f);
		}
		if (PlayerPrefs.GetInt("scene") == 6) {
			timer = 310f;
			scene6.SetActive(true);
			player.transform.position = new Vector3(-264.4f,32.7f,-214.3f);
			player.transform.rotation = Quaternion.Euler(0f,358.4607f,0f);
		}	
		if (PlayerPrefs.GetInt("scene") == 7) {
			timer = 330f;
			scene7.SetActive(true);
			player.transform.position = new Vector3(-20.2993f,51.6f,1075f);
			player.transform.rotation = Quaternion.Euler(0f,540.6825f,0f);
		}
		
		if (PlayerPrefs.GetInt("scene") == 8) {
			timer = 180f;
			scene8.SetActive(true);
			player.transform.position = new Vector3(-1612.99f,-41.61f,-435.22f);
			player.transform.rotation = Quaternion.Euler(0f,605.8054f,0f);
		}	
		if (PlayerPrefs.GetInt("scene") == 9) {
			timer = 650f;
			scene9.SetActive(true);
			player.transform.position = new Vector3(-890.87f,-13.53f,264.67f);
			player.transform.rotation = Quaternion.Euler(0f,89.2864f,0f);
		}
		
		if (PlayerPrefs.GetInt("scene") == 10) {
			timer = 680f;
			scene10.SetActive(true);
			player.transform.position = new Vector3(-1526.17f,-13.86f,260.25f);
			player.transform.rotation = Quaternion.Euler(0f,89.2864f,0f);
		}	
		if (PlayerPrefs.GetInt("scene") == 11) {
			timer = 720f;
			scene9.SetActive(true);
			player.transform.position = new Vector3(-1685.89f,-13.86f,117.57f);
			player.transform.rotation = Quaternion.Euler(0f,331.1177f,0f);
		}
		if (PlayerPrefs.GetInt("scene") == 12) {
			timer = 750f;
			scene10.SetActive(true);
			player.transform.position = new Vector3(-1328.38f,-14.08f,-1.9f);
			player.transform.rotation = Quaternion.Euler(0f,271.6261f,0f);
		}	
		if (PlayerPrefs.GetInt("scene") == 13) {
			timer = 800f;
			scene10.SetActive(true);
			player.transform.position = new Vector3(-888.36f,-14.89462f,-3.54f);
			player.transform.rotation = Quaternion.Euler(0f,271.6261f,0f);
		}	
	}
	
	
	
	// Use this for initialization
	void Start ()
	{	
		
		// GameObject.Find only returns active objects, so Loading must be active when the scene
		// starts; the reference kept here lets wait show it again later.
		loading = GameObject.Find("Loading");
		loading.gameObject.SetActive(false);	
		
		succed_panel.gameObject.SetActive(false);
		failed_panel.gameObject.SetActive(false);	
		paused_panel.gameObject.SetActive(false);	
		
		time_btn.gameObject.SetActive(true);
		
		// Static flags keep their values across loads, so a clear or failure left over from the
		// last level would otherwise end this one at once.
		gamesucced = false;
		gamefailed = false;
		station_script.clear_flags ();
		// Time.timeScale is global and survives loads, so this undoes any value left by an earlier
		// scene.
		Time.timeScale = 1;
		for(int i=0;i<cantrol_can.Length;i++)
		{
			cantrol_can[i].gameObject.SetActive(true);	
			player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (pauseee == false && gamesucced == false) {
			// Pausing or clearing the level stops this subtraction. Time.timeScale stays at 1
			// while paused, so physics keeps running.
			timer = timer - Time.deltaTime;
		}
		// The cast drops the fraction, so 89.7 seconds shows as 89.
		show_time.text = "" + (int)timer;
		// Also taken when another script sets gamefailed. Once true, this branch runs every frame,
		// and only the ad call is limited to once.
		if (timer < 1f || gamefailed == true) 
		{
           
            if (add_count < 1)
            {
                AdsManager.Instance.LevelFailedAD();
                add_count++;
            }
            
			// Freezing position and rotation stops the car where it is while the result panel is
			// shown.
			player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
			paused_btn.SetActive (false);
			for(int i=0;i<cantrol_can.Length;i++)
			{
				cantrol_can[i].gameObject.SetActive(false);	
			}
			time_btn.SetActive (false);
			failed_panel.SetActive (true);
			print("game_failed");
		}
		
		
		// The timer stops falling once gamesucced is set, so it stays above zero and this branch
		// runs every frame after a clear.
		if (timer > 0 && gamesucced == true) {
			
            if (add_count < 1)
            {
                AdsManager.Instance.LevelClearedAD();
                add_count++;
            }

			// Example: clearing level 3 raises i from 3 to 4 once, where without c_nter it would
			// climb every frame.
			if (c_nter < 1)
			{
				i++;
				c_nter++;
			}
			player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
			paused_btn.SetActive (false);
			for(int i=0;i<cantrol_can.Length;i++)
			{
				cantrol_can[i].gameObject.SetActive(false);	
			}
			time_btn.SetActive (false);
			succed_panel.SetActive (true);
			print ("game_suced");
		}
		
		
		
		// Saves an unlock key one below the new i, so clearing level 3 (i now 4) sets "g3", and
		// level_selection reads these keys. Clearing level 13 gives i = 14, which no case here
		// matches.
		if (gamesucced == true){
			if (i == 2)
			{
				PlayerPrefs.SetInt("g1",1);
			}
			if (i == 3)
			{
				PlayerPrefs.SetInt("g2",1);
			}
			if (i == 4)
			{
				PlayerPrefs.SetInt("g3",1);
			}
			if (i == 5)
			{
				PlayerPrefs.SetInt("g4",1);
			}
			if (i == 6)
			{
				PlayerPrefs.SetInt("g5",1);
			}
			if (i == 7)
			{
				PlayerPrefs.SetInt("g6",1);
			}
			if (i == 8)
			{
				PlayerPrefs.SetInt("g7",1);
			}
			if (i == 9)
			{
				PlayerPrefs.SetInt("g8",1);
			}
			if (i == 10)
			{
				PlayerPrefs.SetInt("g9",1);
			}
			if (i == 11)
			{
				PlayerPrefs.SetInt("g10",1);
			}
			if (i == 12)
			{
				PlayerPrefs.SetInt("g11",1);
			}
			if (i == 13)
			{
				PlayerPrefs.SetInt("g12",1);
			}
		}
		
	}
	
	/// <summary>
	/// Releases the player and loads build index 0 with MAIN_SCENE.IsTrue cleared, whereas wait
	/// sets it to true.
	/// </summary>
	public void next() //for succesfull fails
	{
		player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		MAIN_SCENE.IsTrue = false;
		Application.LoadLevel (0);
		
	}
	
	public void manu()
	{
		StartCoroutine( wait());
	}
	
	
	/// <summary>
	/// Loads build index 2 directly and leaves i unchanged.
	/// </summary>
	public void restrat()
	{
		Application.LoadLevel (2);
	}
	
	/// <summary>
	/// Reloads the current scene, and Awake then uses i as it stands, so after a failure the same
	/// level starts again.
	/// </summary>
	public void replay() //for timer
	{
		Time.timeScale = 1;
		player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		paused_panel.SetActive (false);
		for(int i=0;i<cantrol_can.Length;i++)
		{
			cantrol_can[i].gameObject.SetActive(true);	
		}
		time_btn.SetActive (true);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Stops the countdown through pauseee rather than Time.timeScale, and freezes the player's
	/// Rigidbody so the car stays put while the pause panel shows.
	/// </summary>
	public void paused()
	{
        AdsManager.Instance.LevelPausedAD();

		pauseee = true;
		player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
		for(int i=0;i<cantrol_can.Length;i++)
		{
			cantrol_can[i].gameObject.SetActive(false);	
		}
		time_btn.SetActive (false);
		paused_panel.SetActive (true);
	}
	
	/// <summary>
	/// Reloads the current scene from the pause panel; i is unchanged, so the same level restarts.
	/// </summary>
	public void pause_restart()
	{
		
		pauseee = false;
		player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
		
	}
	
	public void pause_manu()
	{
		pauseee = false;
		player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		Time.timeScale = 1;
		StartCoroutine( wait());
	}
	
	
	/// <summary>
	/// Shows the loading object and an interstitial, then waits two scaled seconds before loading
	/// build index 0 with MAIN_SCENE.IsTrue set. WaitForSeconds follows Time.timeScale, which
	/// pause_manu sets to 1 first.
	/// </summary>
	IEnumerator wait()
	{
		loading.gameObject.SetActive(true);
		AdsManager.Instance.ShowInterstitial();
		yield return new WaitForSeconds(2f);
		MAIN_SCENE.IsTrue = true;
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// Reverses paused: the countdown resumes on the next frame, and the controls and timer button
	/// come back.
	/// </summary>
	public void pause_resume()
	{
		Time.timeScale = 1;
		pauseee = false;
		player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		for(int i=0;i<cantrol_can.Length;i++)
		{
			cantrol_can[i].gameObject.SetActive(true);	
		}
		time_btn.SetActive (true);
		paused_panel.SetActive (false);
	}
	
	 
}
