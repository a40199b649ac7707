using UnityEngine;

public class pick_passenger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider col)
    {
        // Pickup only works while the stored "scene" value is 0, which is also GetInt's default
        // when the key is unset.
        if (PlayerPrefs.GetInt("scene") == 0)
        {
            if (col.gameObject.tag == "Player")
            {
                Destroy(this.gameObject);
            }
        }
    }
}
