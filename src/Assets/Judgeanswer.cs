/*
 * Handles a click on one answer button by comparing its index with the count held by the
 * Datahandle on the object named Datas. A right click plays the number's sound, hides all three
 * buttons after half a second and starts the car animation after 1.5 seconds. A wrong click marks
 * just this button with a cross.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Judgeanswer : MonoBehaviour
{
    Button m_start;
    GameObject m_data;

    public bool m_enable;

    public AudioSource[] number_sound;
    public AudioSource right_sound;
    public AudioSource wrong_sound;

    public GameObject right_image;
    public GameObject wrong_image;
    public Sprite ximage;

    public Vector3 panel_position;
    public Quaternion panel_rotation;

    public int index;
    GameObject answer1;
    GameObject answer2;
    GameObject answer3;

    // Use this for initialization
    void Start()
    {
        m_start = GetComponent<Button>();
        m_start.onClick.AddListener(OnClick);

        m_data = GameObject.Find("Datas");
        // Datahandle's Update overwrites index every frame, so zero lasts only until then.
        index = 0;

        answer1 = GameObject.Find("Answers/Button_1");
        answer2 = GameObject.Find("Answers/Button_2");
        answer3 = GameObject.Find("Answers/Button_3");

        m_enable = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator WaitAndPlay(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        right_sound.Play();
        ShowImage_Right();
    }

    void Playsound_Right()
    {
      // The right index is count_number + 1, from 1 to 10, so number_sound needs ten entries, with
      // the sound for n at position n - 1.
      number_sound[index - 1].Play();
      StartCoroutine(WaitAndPlay(0.5f));
    }

    void ShowImage_Right()
    {
        answer1.transform.localScale = Vector3.zero;
        answer2.transform.localScale = Vector3.zero;
        answer3.transform.localScale = Vector3.zero;
    }

    void Playsound_Wrong()
    {
        wrong_sound.Play();
    }

    void ShowImage_Wrong()
    {
        m_start.GetComponent<Image>().sprite = ximage;
    }

    IEnumerator WaitAndShowAnimation(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        m_data.GetComponent<Datahandle>().show_animation = true;
    }

    // 执行正确任务
    void DealRight()
    {
        // Only this button is locked here; all three disappear half a second later when
        // ShowImage_Right scales them to zero.
        m_enable = false;
        Playsound_Right();
        StartCoroutine(WaitAndShowAnimation(1.5f));
    }

    void DealWrong()
    {
        // Only the clicked button is locked, so the other two can still be tried;
        // Datahandle.resetButton later re-enables it and restores its sprite.
        m_enable = false;
        Playsound_Wrong();
        ShowImage_Wrong();
    }

    // Button 被触发时，执行任务
    public void OnClick()
    {
        if (!m_enable)
            return;

        // After Datahandle.setAnswers exactly one of the three buttons holds count_number + 1.
        if (index == m_data.GetComponent<Datahandle>().count_number + 1)
        {
            DealRight();
        }
        else
        {
            DealWrong();
        }
    }
}
