/*
 * Stops the player's bus at a station and starts the passenger drop. While the bus stays in a
 * "direction" trigger at speed 1 or less, it freezes the bus, switches to the drop camera, hides
 * the driving controls and raises the shared door and drop flags. Once drop_pasengr is set, Update
 * frees both characters into the scene and sets the static drop_way for other scripts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Drop_station : MonoBehaviour {
    public GameObject brake;
    public GameObject speed;
    public GameObject handbrake;
    public GameObject left;
    public GameObject right;
    public bool drop_pasengr;
    public GameObject character1;
    public GameObject character2;
    public static bool drop_way;
    private int cointer;
    private int move_counter;
    public bool act_control;
    public GameObject station_colidr;
    public GameObject cam_drop;
    public Transform target;
    public Transform target1;
    public static bool stop_bus = false;
    private GameObject player;
    public GameObject[] cantrol_can;
    public GameObject drop_next;

    // Use this for initialization
    void Start()
    {
        cam_drop.SetActive(false);

        // The Player-tagged object must carry a Rigidbody and an RCC_CarControllerV3, because
        // Start and OnTriggerStay both read them.
        player = GameObject.FindGameObjectWithTag("Player");
        player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

        for (int i = 0; i < cantrol_can.Length; i++)
        {
            cantrol_can[i].gameObject.SetActive(true);

        }


    }
    // Update is called once per frame
    void Update()
    {
        // Nothing clears drop_pasengr, so this runs on every frame after the stop and cointer
        // keeps climbing.
        if (drop_pasengr == true)
        {
            character1.SetActive(true);
            character2.SetActive(true);
            character1.transform.parent = null;
            character2.transform.parent = null;
            drop_way = true;

            cointer++;
        }
    }





    public void OnTriggerStay(Collider col)
    {
        // The check repeats on each physics step inside the trigger, so the stop happens only once
        // the bus has slowed to 1 or below.
        if (col.gameObject.tag == "direction" && player.GetComponent<RCC_CarControllerV3>().speed <= 1)
        {


            player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
            print("stop");
            stop_bus = true;

            cam_drop.SetActive(true);
            speed.SetActive(false);
            brake.SetActive(false);
            handbrake.SetActive(false);
            right.SetActive(false);
            left.SetActive(false);
            station_script.dor_open = true;
            drop_pasengr = true;
            drop_next.gameObject.SetActive(false);


        }


    }

    IEnumerator failed()
    {

        yield return new WaitForSeconds(0.1f);
        game_manger.gamefailed = true;

    }



}
