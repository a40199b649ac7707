/*
 * Waits two seconds after Awake, sets MAIN_SCENE.IsTrue so the main menu opens, then loads scene
 * index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadingHandler : MonoBehaviour
{
    void Awake()
    {

        StartCoroutine(my_game());



    }

    IEnumerator my_game()
    {
        yield return new WaitForSeconds(2.0f);

        MAIN_SCENE.IsTrue=true;
        Application.LoadLevel(1);





    }




}
