/*
 * Runs the main menu. With IsTrue set, main_btn slides 300 units left on show; Escape slides the
 * button and exit panel 300 right, and no() slides them back. With IsTrue cleared, as play() does,
 * the level-select panel shows instead of the menu. TweenCall makes each slide with LeanTween,
 * offset from the object's current x.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MAIN_SCENE : MonoBehaviour {

    public  RectTransform main_btn;
    public  RectTransform extit_panel;
	public  GameObject level_scene;
	public  GameObject main_manu;
	public static bool IsTrue = true;
	int m = 0;
	 /// <summary>
	 /// i limits Update to one slide of its own while IsTrue holds, on top of the slide started in
	 /// Start; nothing resets it.
	 /// </summary>
	 int i = 0;
	// Use this for initialization
	void Start () {
		
		AdsManager.Instance.ShowStartappSplash();
		if(IsTrue == true)
		{
		StartCoroutine(TweenCall(main_btn, -300  , delayTime: 0 , waitDelayCoroutine: 0));
		level_scene.SetActive (false);
		}
		if (IsTrue == false) {
			level_scene.SetActive (true);
			main_manu.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (IsTrue == true && i < 1) {
			StartCoroutine(TweenCall(main_btn, -300  , delayTime: 0 , waitDelayCoroutine: 0));
			i += 1;
			}
		// m allows one exit slide until no() slides the panels back and resets it.
		if (Input.GetKeyDown (KeyCode.Escape) && IsTrue == true) {
			AdsManager.Instance.QuitorBackPress ();
			if (m < 1) {
				StartCoroutine (TweenCall(main_btn, 300  , delayTime: .2f, waitDelayCoroutine: 0));
				StartCoroutine(TweenCall(extit_panel, 300  , delayTime: .2f, waitDelayCoroutine: 0));
				m += 1;
			}
		}
	}

	public void play(){
        IsTrue = false;
        main_manu.SetActive (false);
		level_scene.SetActive (true);
	}

	public void rate(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.cylavel.real.city.bus.transport");
	}
	public void more(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Cylavel%20Apps&hl=en");
	}
	public void yes(){
		Application.Quit ();
	}
	public void no(){
		StartCoroutine (TweenCall(main_btn, -300  , delayTime: .2f, waitDelayCoroutine: 0));
		StartCoroutine(TweenCall(extit_panel, -300  , delayTime: .2f, waitDelayCoroutine: 0));
		m = 0;
	}

	 /// <summary>
	 /// The target x is read when the coroutine resumes, so overlapping calls each offset from the
	 /// position at that moment. For example, x 0 with -300 ends at -300 after 0.6 s of spring
	 /// easing.
	 /// </summary>
	 IEnumerator TweenCall(RectTransform obj, float tweenValue, float delayTime, float waitDelayCoroutine) {
        yield return new WaitForSeconds (waitDelayCoroutine);
		LeanTween.moveX (obj, obj.anchoredPosition3D.x + tweenValue, .6f).setEase (LeanTweenType.easeSpring).setDelay (delayTime);
  }
}
