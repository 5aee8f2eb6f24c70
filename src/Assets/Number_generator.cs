/*
 * Picks a random number on start and can draw its texture as a GUI label when that number is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Number_generator : MonoBehaviour
{
    int number;
    public float range = 3.0f;
    public Texture image;

    // Use this for initialization
    void Start()
    {
        Update_number();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Update_number()
    {
        // Truncates a random float between 0 and range, then adds one.
        number = (int)Random.Range(0.0f, range) + 1;
    }

    void Show_image()
    {
        switch (number)
        {
            case 1:
                GUI.Label(new Rect(), image);
                break;
            case 2:
                break;
            case 3:
                break;
        }
    }
}
