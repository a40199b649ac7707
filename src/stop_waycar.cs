using UnityEngine;

public class stop_waycar : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter(Collider col)
    {
        print(col.gameObject.name);
        if (col.gameObject.name == "waycar")
        {
            Destroy(col.gameObject);
        }
    }
}
