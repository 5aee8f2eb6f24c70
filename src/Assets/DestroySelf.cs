using UnityEngine;
using UnityEngine.UI;

public class DestroySelf : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The object removes itself one second after it starts.
        Destroy(this.gameObject, 1);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
