/*
 * Every frame that station_script.mo_fa is true, activates character1 and detaches it from its
 * parent.
 */
using UnityEngine;

public class scene4 : MonoBehaviour
{
    public GameObject character1;
    public bool move_way;

    void Start()
    {
        move_way = false;
    }

    void Update()
    {
        if (station_script.mo_fa == true)
        {
            character1.SetActive(true);
            character1.transform.parent = null;
        }
    }
}
