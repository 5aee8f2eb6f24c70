/*
 * Runs the recognition rounds. Each round picks count_number, plays a press sound and then
 * number_sound[count_number], and offers three buttons, one of which equals count_number + 1.
 * Judgeanswer_recognize sets show_animation after a right click. FixedUpdate then empties two gate
 * images, plays the cake animation and reveals a cake icon. It either starts the next round or,
 * after the last icon, enables the Nextlevel button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Datahandle_recognize : MonoBehaviour
{

    GameObject[] answer = new GameObject[3];

    /// <summary>
    /// Values for the three buttons; Update copies a[j] into the matching
    /// Judgeanswer_recognize.index every frame.
    /// </summary>
    int[] a = new int[3];

    public int count_number = 9;

    public AudioSource press;
    public AudioSource[] number_sound;
    public AudioSource endsound;

    public bool show_animation;

    private Animator cake;
    private Animator bigcake;

    private GameObject gate;
    private GameObject caidan;

    private GameObject gate2;

    private GameObject winicon;

    public Transform[] cakeicons;

    private int count_stage = 0;

    // Use this for initialization
    void Start()
    {
        answer[0] = GameObject.Find("Answers/Button_1");
        answer[1] = GameObject.Find("Answers/Button_2");
        answer[2] = GameObject.Find("Answers/Button_3");

        gate = GameObject.Find("Answers/Gate");
        gate2 = GameObject.Find("Answers/Gate_right");
        caidan = GameObject.Find("Answers/Caidan");
        winicon = GameObject.Find("Answers/bigcake");

        cake = caidan.GetComponent<Animator>();
        bigcake = winicon.GetComponent<Animator>();

        for (int j = 0; j != 3; j++)
        {
            a[j] = j + 1;
        }

        // Every cake icon starts hidden; each completed correct round scales one up.
        for (int n = 0; n != cakeicons.Length; n++) {
            cakeicons[n].localScale = Vector3.zero;
        }

        setAnswers();
    }

    // Update is called once per frame
    void Update()
    {
        for (int j = 0; j != 3; j++)
        {
            answer[j].GetComponent<Judgeanswer_recognize>().index = a[j];
        }

    }

    void FixedUpdate()
    {

        if (!show_animation)
            return;
        // Each fixed step removes 0.01 from both gates' fill, so a full gate takes about 100 steps
        // to empty before the cake animation runs.
        if (gate.GetComponent<Image>().fillAmount > 0)
        {
            gate.GetComponent<Image>().fillAmount = gate.GetComponent<Image>().fillAmount - 0.01f;
            gate2.GetComponent<Image>().fillAmount = gate2.GetComponent<Image>().fillAmount - 0.01f;
        }
        else
        {
            cake.Play("caidan_gotocolumn");
            AnimatorStateInfo stateInfo = cake.GetCurrentAnimatorStateInfo(0);
            // Waits until the clip's normalized time is just past one full run, between 1.0 and
            // 1.1, then refills the gates and rewinds the cake for the next round.
            if (stateInfo.normalizedTime > 1.0f && stateInfo.normalizedTime < 1.1f)
            {
                gate.GetComponent<Image>().fillAmount = 1;
                gate2.GetComponent<Image>().fillAmount = 1;
                cake.Play("idle", -1, 0);
                cakeicons[count_stage++].localScale = Vector3.one;
                show_animation = false;
                // A full row of cake icons enables the next-level button; otherwise a new round
                // begins at once.
                if (count_stage == cakeicons.Length)
                {
                  endsound.Play();
                    bigcake.Play("bigcakeshow");
                    winicon.GetComponent<Nextlevel>().m_enable = true;
                }
                else
                {
                    nextCount();
                }
            }
        }
    }

    void resetButton()
    {
        for (int j = 0; j != 3; j++)
        {
            answer[j].GetComponent<Judgeanswer_recognize>().m_enable = true;
        }
    }

    IEnumerator WaitAndPlay(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // count_number is 0 to 9, so number_sound needs ten entries; the entry at count_number is
        // played for the answer count_number + 1.
        number_sound[count_number].Play();
    }

    void setAnswers()
    {
        // Keeps FixedUpdate idle until the next correct click sets it again.
        show_animation = false;
        if (count_stage >= cakeicons.Length)
        {
          count_stage = 0;
          for (int n = 0; n != cakeicons.Length; n++) {
            cakeicons[n].localScale = Vector3.zero;
          }
        }
        // Same distractor scheme as Datahandle: values around right = count_number + 1, raised so
        // that none is zero or below, then placed in a random slot.
        count_number = UnityEngine.Random.Range(0, 10);
        int right = count_number + 1;
        int rand = UnityEngine.Random.Range(0, 3);
        int wrong1 = right - 1;
        int wrong2 = right + 1;
        switch (rand) {
          case 0:
            break;
          case 1:
            wrong1 = right + 2;
            break;
          case 2:
            wrong2 = right - 2;
            break;
        }
        if (wrong1 <= 0) {
          wrong1 = right + 1;
          wrong2 = right + 2;
        }
        if (wrong2 <= 0) {
          wrong2 = right + 1;
        }
        rand = Random.Range(0, 3);
        switch (rand) {
        case 0:
          a[0] = right;
          a[1] = wrong1;
          a[2] = wrong2;
            break;
        case 1:
          a[1] = right;
          a[0] = wrong1;
          a[2] = wrong2;
            break;
        case 2:
          a[2] = right;
          a[1] = wrong1;
          a[0] = wrong2;
            break;
        }

        press.Play();
        StartCoroutine(WaitAndPlay(0.5f));
    }

    IEnumerator WaitAndResetButton(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        resetButton();
    }

    /// <summary>
    /// Called after the cake animation, 1.5 seconds after a wrong answer, and from Nextlevel; the
    /// buttons stay locked for one second after the new question starts.
    /// </summary>
    public void nextCount()
    {
        gate.GetComponent<Image>().fillAmount = 1;
                gate2.GetComponent<Image>().fillAmount = 1;
        bigcake.Play("idle",-1,0);
        setAnswers();
        StartCoroutine(WaitAndResetButton(1.0f));
    }
}
