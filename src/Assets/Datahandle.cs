/*
 * Runs one counting round at a time. It shows between one and ten copies of a random sprite and
 * offers three numbered buttons, one holding the correct count. After a correct click it drives a
 * car across the screen and reveals a sweet icon. Judgeanswer sets show_animation to start the
 * car, and FixedUpdate then begins the next round through nextCount. Once every sweet icon is
 * shown, FixedUpdate instead enables the Nextlevel_caculate button, whose click calls nextCount.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Datahandle : MonoBehaviour
{

    GameObject answer1;
    GameObject answer2;
    GameObject answer3;

    /// <summary>
    /// Button values chosen by setAnswers; Update copies them into the matching Judgeanswer.index
    /// every frame, and Buttonshow displays them from there.
    /// </summary>
    int a_1;
    int a_2;
    int a_3;

    public Sprite[] m_images;
    public Sprite out_image;

    /// <summary>
    /// Zero-based: setimagelayout shows count_number + 1 pictures, so the correct answer, which
    /// Judgeanswer compares clicks against, is count_number + 1.
    /// </summary>
    public int count_number;
    public Sprite reset_button;
    public Vector3 panel_position;
    public Quaternion panel_rotation;

    public bool show_animation;

    private Animator sweet;
    private Animator bigsweet;

    private GameObject smallwinicon;
    private GameObject winicon;

    public AudioSource startsound;
    public AudioSource endsound;

    public Transform car;

    public Transform[] sweeticons;
    public Transform[] oranges;
    Transform n;

    private int image_index;

    private float car_start_position;
    /// <summary>
    /// Index of the next sweet icon to reveal; resetsweet increments it, and a value equal to
    /// sweeticons.Length ends the level.
    /// </summary>
    private int count_stage = 0;

    // Use this for initialization
    void Start()
    {
        answer1 = GameObject.Find("Answers/Button_1");
        answer2 = GameObject.Find("Answers/Button_2");
        answer3 = GameObject.Find("Answers/Button_3");

        smallwinicon = GameObject.Find("Answers/sweet");
        winicon = GameObject.Find("Answers/bigsweet");

        sweet = smallwinicon.GetComponent<Animator>();
        bigsweet = winicon.GetComponent<Animator>();

        // Order matters: setAnswers reads count_number, so the layout must be chosen first.
        setimagelayout();
        setAnswers();
        resetButton();

        // Recorded so FixedUpdate can detect the start of a trip and return the car here at its
        // end.
        car_start_position = car.position.x;
    }

    // Update is called once per frame
    void Update()
    {
        answer1.GetComponent<Judgeanswer>().index = a_1;
        answer2.GetComponent<Judgeanswer>().index = a_2;
        answer3.GetComponent<Judgeanswer>().index = a_3;
        // Kept in step with image_index so that Imagecontroller, which copies out_image each
        // frame, shows the same sprite as the counted pictures.
        out_image = m_images[image_index];
    }

    IEnumerator WaitAndresetsweet(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        resetsweet();
    }

    void resetsweet()
    {
        sweet.Play("idle");
      sweeticons[count_stage++].localScale = Vector3.one;
    }

    void FixedUpdate()
    {

        if (!show_animation)
            return;

        // The car is exactly at its start only on the first fixed step of a trip, because the
        // branch below moves it 10 units left in that same step, so the sweet animation and its
        // one-second reset start once per trip.
        if (car.position.x == car_start_position)
        {
          sweet.Play("sweet");
          StartCoroutine(WaitAndresetsweet(1.0f));
        }

            // Moves 10 units per fixed step while x is above -280; from a start of 0 that is 28
            // moves, and the following step takes the else branch.
            if (car.position.x > -280)
            {


                if (n != null)
                {
                    Destroy(n.gameObject);
                }
                car.position = new Vector3(car.position.x - 10, car.position.y, car.position.z);
            }
            else
            {
                car.position = new Vector3(car_start_position, car.position.y, car.position.z);
                show_animation = false;
                // A full row of sweet icons ends the level and hands control to the next-level
                // button; otherwise a new round starts at once.
                if (count_stage == sweeticons.Length)
                {
                  endsound.Play();
                    bigsweet.Play("bigsweet");
                    winicon.GetComponent<Nextlevel_caculate>().m_enable = true;
                }
                else
                {
                    nextCount();
                }

            }
    }

    void setAnswers()
    {
      startsound.Play();
        // After a completed level count_stage equals the icon count, so the next round starts a
        // fresh row with every icon hidden again.
        if (count_stage >= sweeticons.Length)
        {
          count_stage = 0;
          for (int n = 0; n != sweeticons.Length; n++) {
            sweeticons[n].localScale = Vector3.zero;
          }
        }
        int right = count_number + 1;
        int rand = UnityEngine.Random.Range(0, 3);
        // Distractors default to one below and one above the answer; case 1 moves the low one to
        // right + 2, and case 2 moves the high one to right - 2.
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
        // Keeps shown values positive: for right = 1 with rand 0, wrong1 is 0, so the choices
        // become 2 and 3; for right = 2 with rand 2, wrong2 is 0 and becomes 3.
        if (wrong1 <= 0) {
          wrong1 = right + 1;
          wrong2 = right + 2;
        }
        if (wrong2 <= 0) {
          wrong2 = right + 1;
        }
        // A second draw picks which button holds the correct value; case 2 also swaps the slots of
        // the two distractors.
        rand = Random.Range(0, 3);
        switch (rand) {
        case 0:
          a_1 = right;
          a_2 = wrong1;
          a_3 = wrong2;
            break;
        case 1:
          a_2 = right;
          a_1 = wrong1;
          a_3 = wrong2;
            break;
        case 2:
          a_3 = right;
          a_2 = wrong1;
          a_1 = wrong2;
            break;
        }
    }

    void setimagelayout()
    {
        // The loop needs at least ten oranges; with count_number = 4, entries 0 to 4 are shown and
        // 5 to 9 are scaled to zero.
        image_index = Random.Range(0, m_images.Length);
        out_image = m_images[image_index];

        count_number = UnityEngine.Random.Range(0, 10);
        for (int j = 0; j != 10; j++)
        {
            oranges[j].gameObject.GetComponent<Image>().sprite = out_image;
            if (j <= count_number)
            {
                oranges[j].localScale = Vector3.one;
            }
            else
            {
                oranges[j].localScale = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Undoes both click results from Judgeanswer before clicks are enabled again: the sprite
    /// restores a button marked wrong, and scale one restores buttons hidden after a right answer.
    /// </summary>
    void resetButton() {
        answer1.GetComponent<Image>().sprite = reset_button;
        answer2.GetComponent<Image>().sprite = reset_button;
        answer3.GetComponent<Image>().sprite = reset_button;

        answer1.transform.localScale = Vector3.one;
        answer2.transform.localScale = Vector3.one;
        answer3.transform.localScale = Vector3.one;

        answer1.GetComponent<Judgeanswer>().m_enable = true;
        answer2.GetComponent<Judgeanswer>().m_enable = true;
        answer3.GetComponent<Judgeanswer>().m_enable = true;
    }

    IEnumerator WaitAndresetButton(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        resetButton();
    }

    /// <summary>
    /// Reached from FixedUpdate or the next-level button: it rewinds the big sweet animation,
    /// chooses a new layout and answers, and brings the buttons back after one second.
    /// </summary>
    public void nextCount() {
        bigsweet.Play("idle",-1,0);
        setimagelayout();
        setAnswers();
        StartCoroutine(WaitAndresetButton(1.0f));
    }
}
