using UnityEngine;
using UnityEngine.UI;

public class Imagecontroller : MonoBehaviour
{
    GameObject m_data;

    // Use this for initialization
    void Start()
    {
        m_data = GameObject.Find("Datas");

        Image image = GetComponent<Image>();

        // Needs a "Datas" object carrying Datahandle. The sprite is re-read each frame to follow
        // out_image.
        image.sprite = m_data.GetComponent<Datahandle>().out_image;
    }

    // Update is called once per frame
    void Update()
    {
        Image image = GetComponent<Image>();

        image.sprite = m_data.GetComponent<Datahandle>().out_image;
    }
}
