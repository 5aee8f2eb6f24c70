/*
 * Runs one tile of a matching puzzle with six tiles: three under Answers/Button_* and three under
 * Answers/Option_*. The tiles share a pending index held in the correct field of the
 * Sea_datahandle on Datas. The first tile clicked records its index there. A second tile with the
 * same index deactivates both, shows their connecting line, plays the number and success sounds
 * and later calls smallnextcount. Start must run before any click, since it fills every lookup
 * array.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class sea_Judgeanswers : MonoBehaviour
{
    //btn
    public bool m_enable = true;
    /// <summary>
    /// Cleared once this tile is matched, after which Update and OnClick ignore it.
    /// </summary>
    public bool m_active = true;
    private Button m_start;

    private GameObject m_data;
    private GameObject[] answer;

    public AudioSource[] number_sound;
    public AudioSource right_sound;


    //lines
    public GameObject[] lines;

    //picture
    public Sprite[] enable_images;


    //value
    public int index;




    // Use this for initialization
    void Start()
    {
        m_start = GetComponent<Button>();
        m_start.onClick.AddListener(OnClick);
        answer = new GameObject[6];
        m_data = GameObject.Find("Datas");
        answer[0] = GameObject.Find("Answers/Button_1");
        answer[1] = GameObject.Find("Answers/Button_2");
        answer[2] = GameObject.Find("Answers/Button_3");
        answer[3] = GameObject.Find("Answers/Option_1");
        answer[4] = GameObject.Find("Answers/Option_2");
        answer[5] = GameObject.Find("Answers/Option_3");
        lines = new GameObject[9];
        lines [0] = GameObject.Find("Answers/Lines/Line_1");
        lines[1] = GameObject.Find("Answers/Lines/Line_2");
        lines[2] = GameObject.Find("Answers/Lines/Line_3");
        lines[3] = GameObject.Find("Answers/Lines/Line_4");
        lines[4] = GameObject.Find("Answers/Lines/Line_5");
        lines[5] = GameObject.Find("Answers/Lines/Line_6");
        lines[6] = GameObject.Find("Answers/Lines/Line_7");
        lines[7] = GameObject.Find("Answers/Lines/Line_8");
        lines[8] = GameObject.Find("Answers/Lines/Line_9");
        right_sound = GameObject.Find("right_sound").GetComponent<AudioSource>();
        number_sound = new AudioSource[10];
        number_sound[0] = GameObject.Find("1").GetComponent<AudioSource>();
        number_sound[1] = GameObject.Find("2").GetComponent<AudioSource>();
        number_sound[2] = GameObject.Find("3").GetComponent<AudioSource>();
        number_sound[3] = GameObject.Find("4").GetComponent<AudioSource>();
        number_sound[4] = GameObject.Find("5").GetComponent<AudioSource>();
        number_sound[5] = GameObject.Find("6").GetComponent<AudioSource>();
        number_sound[6] = GameObject.Find("7").GetComponent<AudioSource>();
        number_sound[7] = GameObject.Find("8").GetComponent<AudioSource>();
        number_sound[8] = GameObject.Find("9").GetComponent<AudioSource>();
        number_sound[9] = GameObject.Find("10").GetComponent<AudioSource>();
        m_enable = true;
    }
    

    // Update is called once per frame
    void Update()
    {
        if (!m_active) { return; }
        if (m_enable) { m_start.GetComponent<Image>().sprite = enable_images[0]; }
        else { m_start.GetComponent<Image>().sprite = enable_images[1]; }
    }

    IEnumerator WaitAndPlay(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        right_sound.Play();
    }
    void Playsound_Right()
    {
        // index must be 1 to 10 so that index - 1 selects one of the ten number sounds; the
        // success sound follows 0.5 s later.
        number_sound[index - 1].Play();
        StartCoroutine(WaitAndPlay(0.5f));
    }

    public void OnClick()
    {
        if (!m_active) { return;  }
        m_enable = !m_enable;
        // Clicking a tile that is already selected deselects it and clears the pending index, so
        // no match is checked.
        if (m_enable) { m_data.GetComponent<Sea_datahandle>().correct = 0; return; }
        // A pending index equal to this one means another tile with the same index was selected
        // first.
        if (index == m_data.GetComponent<Sea_datahandle>().correct)
        {
            m_start.GetComponent<Image>().sprite = enable_images[1];
            //choice enable            
            int[] matched = new int[2];
            int p = 0;
            for (int i = 0; i != 6; ++i)
            {
                if (answer[i].GetComponent<sea_Judgeanswers>().index == index)
                {
                    answer[i].GetComponent<sea_Judgeanswers>().m_active = false;
                    matched[p++] = i;
                }
            }
            // The ascending search puts a Button slot (0 to 2) in matched[0] and an Option slot (3
            // to 5) in matched[1]; for example, Button_2 (1) with Option_3 (5) gives 1*3 + 2 = 5,
            // which is Line_6.
            int line_index = matched[0] * 3 + (matched[1] - 3);
            lines[line_index].transform.localScale = Vector3.one;
           
            //set 0
            m_data.GetComponent<Sea_datahandle>().correct = 0;

            //counter
            DealRight();
        }
        else
        {
            // With no match, this index becomes the pending one, every tile is reset to
            // unselected, and then only this tile is marked selected.
            m_data.GetComponent<Sea_datahandle>().correct = index;
            for (int i = 0; i != 6; ++i)
            {
                answer[i].GetComponent<sea_Judgeanswers>().m_enable = true;
            }
            m_enable = false;
        }
    }

    IEnumerator WaitAndSmallNextCount(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        m_data.GetComponent<Sea_datahandle>().smallnextcount();
    }

    void DealRight()
    {
        Playsound_Right();
        // smallnextcount runs 1.5 s after the click, later than the success sound at 0.5 s.
        StartCoroutine(WaitAndSmallNextCount(1.5f));
    }

}
