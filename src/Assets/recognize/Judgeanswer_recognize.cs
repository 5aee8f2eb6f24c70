/*
 * Handles a click on one recognition answer button; any click locks all three buttons. A right
 * click starts the gate and cake animation in Datahandle_recognize. A wrong one moves to a new
 * question after 1.5 seconds without awarding an icon.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Judgeanswer_recognize : MonoBehaviour
{
    Button m_start;
    GameObject m_data;

    public bool m_enable;

    public AudioSource right_sound;
    public AudioSource wrong_sound;

    public int index;

    GameObject[] answer = new GameObject[3];

    // Use this for initialization
    void Start()
    {
        m_start = GetComponent<Button>();
        m_start.onClick.AddListener(OnClick);

        m_data = GameObject.Find("Datas");
        index = 0;

        answer[0] = GameObject.Find("Answers/Button_1");
        answer[1] = GameObject.Find("Answers/Button_2");
        answer[2] = GameObject.Find("Answers/Button_3");

        m_enable = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Playsound_Right()
    {
        right_sound.Play();
    }

    void Playsound_Wrong()
    {
        wrong_sound.Play();
    }

    IEnumerator WaitAndNextCount(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        m_data.GetComponent<Datahandle_recognize>().nextCount();
    }

    /// <summary>
    /// Locking all three allows one guess per question; Datahandle_recognize.resetButton unlocks
    /// them one second after the next question is set.
    /// </summary>
    void DisableButton() {
        for (int i = 0; i != 3; i++) {
            answer[i].GetComponent<Judgeanswer_recognize>().m_enable = false;
        }
    }

    // 执行正确任务
    void DealRight()
    {
        DisableButton();
        Playsound_Right();
        m_data.GetComponent<Datahandle_recognize>().show_animation = true;
    }

    void DealWrong()
    {
        DisableButton();
        Playsound_Wrong();
        StartCoroutine(WaitAndNextCount(1.5f));
        
    }

    // Button 被触发时，执行任务
    public void OnClick()
    {
        if (!m_enable)
            return;
        // After setAnswers exactly one button holds count_number + 1.
        if (index == m_data.GetComponent<Datahandle_recognize>().count_number + 1)
        {
            DealRight();
        }
        else
        {
            DealWrong();
        }
    }
}
