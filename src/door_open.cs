/*
 * Drives this object's Animator from station_script's static door flags: dor_open sets "open",
 * while dor_closed sets "closed", clears "open" and resets dor_open.
 */
using UnityEngine;

public class door_open : MonoBehaviour {

    Animator animator;
	// Use this for initialization
	void Start () {
        animator = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
        if(station_script.dor_open == true)
        {
            animator.SetBool("open", true);
        }
        if (station_script.dor_closed == true)
        {
            animator.SetBool("closed", true);
            station_script.dor_open = false;
            animator.SetBool("open", false);
        }
    }
}
