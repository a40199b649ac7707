using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class show_instruction : MonoBehaviour
{
    public GameObject slow_down;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Every entry starts its own coroutine, so repeated entries run overlapping 2.5-second waits.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        slow_down.SetActive(true);
        StartCoroutine(destroy_slow());
    }

    IEnumerator destroy_slow()
    {
        yield return new WaitForSeconds(2.5f);
        Destroy(slow_down);
    }
}
