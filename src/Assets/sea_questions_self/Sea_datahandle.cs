/*
 * Sets up rounds of a three-group matching task. Three distinct counts from 0 to 9 are drawn, and
 * each picture group shows count + 1 copies of a random sprite. Three option objects carry those
 * values, and three buttons carry the same values in a random order; all six are sea_Judgeanswers
 * components, re-enabled each round. The nine line objects are hidden at the start of each round.
 * smallnextcount counts three completions, after which a star icon appears and either a new round
 * follows or the next-level button is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Sea_datahandle : MonoBehaviour
{

    GameObject answer1;
    GameObject answer2;
    GameObject answer3;

    int a_1;
    int a_2;
    int a_3;

    public Sprite[] m_images;
    public Sprite out_image;

    /// <summary>
    /// Public, but Start replaces it with a fresh three-element array holding the zero-based counts
    /// of the three groups.
    /// </summary>
    public int[] count_number;
    public int correct;

    GameObject button1;
    GameObject button2;
    GameObject button3;

    GameObject[] options;
    /// <summary>
    /// Whatever the Inspector assigns is replaced in Start by the nine objects found under
    /// Answers/Lines.
    /// </summary>
    public GameObject[] lines;

    private Animator sweet;
    private Animator bigsweet;

    private GameObject smallwinicon;
    private GameObject winicon;
    public AudioSource startsound;
    public AudioSource endsound;

    public Transform[] sweeticons;
    public Transform[] oranges;

    int small_count_stage = 0;
    /// <summary>
    /// Starting at 20 makes the first setAnswers treat the row as complete whenever sweeticons has
    /// 20 or fewer entries, so play begins at zero with every icon hidden.
    /// </summary>
    int count_stage = 20;

    // Use this for initialization
    void Start()
    {
        answer1 = GameObject.Find("Answers/Button_1/Text");
        answer2 = GameObject.Find("Answers/Button_2/Text");
        answer3 = GameObject.Find("Answers/Button_3/Text");

        button1 = GameObject.Find("Answers/Button_1");
        button2 = GameObject.Find("Answers/Button_2");
        button3 = GameObject.Find("Answers/Button_3");

        count_number = new int[3];

        options = new GameObject[3];
        options[0] = GameObject.Find("Answers/Option_1");
        options[1] = GameObject.Find("Answers/Option_2");
        options[2] = GameObject.Find("Answers/Option_3");

        lines = new GameObject[9];
        lines[0] = GameObject.Find("Answers/Lines/Line_1");
        lines[1] = GameObject.Find("Answers/Lines/Line_2");
        lines[2] = GameObject.Find("Answers/Lines/Line_3");
        lines[3] = GameObject.Find("Answers/Lines/Line_4");
        lines[4] = GameObject.Find("Answers/Lines/Line_5");
        lines[5] = GameObject.Find("Answers/Lines/Line_6");
        lines[6] = GameObject.Find("Answers/Lines/Line_7");
        lines[7] = GameObject.Find("Answers/Lines/Line_8");
        lines[8] = GameObject.Find("Answers/Lines/Line_9");

        smallwinicon = GameObject.Find("Answers/smallstar");
        sweet = smallwinicon.GetComponent<Animator>();
        winicon = GameObject.Find("Answers/bigstar");
        bigsweet = winicon.GetComponent<Animator>();

        // setimagelayout must run first, because setAnswers and the option indexes take their
        // values from count_number.
        setimagelayout();
        setAnswers(count_number[0] + 1, count_number[1] + 1, count_number[2] + 1);
        setlines();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void setAnswers(int index1, int index2, int wrong3)
    {
      startsound.Play();
      if (count_stage >= sweeticons.Length)
      {
        count_stage = 0;
        for (int n = 0; n != sweeticons.Length; n++) {
          sweeticons[n].localScale = Vector3.zero;
        }
      }
        // Six cases, one for each ordering of the three values across a_1, a_2 and a_3, so every
        // button order can occur.
        int rand = Random.Range(0, 6);
        switch (rand) {
            case 0:
                a_1 = index1;
                a_2 = index2;
                a_3 = wrong3;
                break;
            case 1:
                a_2 = index1;
                a_1 = index2;
                a_3 = wrong3;
                break;
            case 2:
                a_3 = index1;
                a_2 = index2;
                a_1 = wrong3;
                break;
            case 3:
                a_1 = index1;
                a_3 = index2;
                a_2 = wrong3;
                break;
            case 4:
                a_2 = index1;
                a_3 = index2;
                a_1 = wrong3;
                break;
            case 5:
                a_3 = index1;
                a_1 = index2;
                a_2 = wrong3;
                break;
        }
        // Writes each value both to a button's Text child and to the button's own index, so label
        // and value agree.
        answer1.GetComponent<Text>().text = "" + a_1;
        answer2.GetComponent<Text>().text = "" + a_2;
        answer3.GetComponent<Text>().text = "" + a_3;

        button1.GetComponent<sea_Judgeanswers>().index = a_1;
        button2.GetComponent<sea_Judgeanswers>().index = a_2;
        button3.GetComponent<sea_Judgeanswers>().index = a_3;

        button1.GetComponent<sea_Judgeanswers>().m_enable = true;
        button2.GetComponent<sea_Judgeanswers>().m_enable = true;
        button3.GetComponent<sea_Judgeanswers>().m_enable = true;

        button1.GetComponent<sea_Judgeanswers>().m_active = true;
        button2.GetComponent<sea_Judgeanswers>().m_active = true;
        button3.GetComponent<sea_Judgeanswers>().m_active = true;
    }

    void setimagelayout()
    {


        // Redraws until each count differs from the ones before it, so the three groups and the
        // three answer values are all distinct.
        count_number[0] = UnityEngine.Random.Range(0, 10);
        do
        {
            count_number[1] = UnityEngine.Random.Range(0, 10);
        } while (count_number[1] == count_number[0]) ;
        do
        {
            count_number[2] = UnityEngine.Random.Range(0, 10);
        } while (count_number[2] == count_number[0] || count_number[2] == count_number[1]);

        for (int i = 0; i != 3; i++)
        {
            // Each group draws its own random sprite, so two groups may share one.
            int image_index = UnityEngine.Random.Range(0, m_images.Length);
            out_image = m_images[image_index];
            options[i].GetComponent<sea_Judgeanswers>().index = count_number[i] + 1;
            options[i].GetComponent<sea_Judgeanswers>().m_enable = true;
            options[i].GetComponent<sea_Judgeanswers>().m_active = true;
            for (int j = 0; j != 10; j++)
            {
                // Group i uses oranges i*10 to i*10+9, so oranges needs thirty entries; for i = 2
                // and count 3, entries 20 to 23 are shown and 24 to 29 hidden.
                int number = i*10+j;
                oranges[number].gameObject.GetComponent<Image>().sprite = out_image;
                if (j <= count_number[i])
                {
                    oranges[number].localScale = Vector3.one;
                }
                else
                {
                    oranges[number].localScale = Vector3.zero;
                }
            }
        }
    }

    void setlines() {
        for (int i = 0; i != 9; i++)
        {
            lines[i].transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Each call records one completed match; the third completes the round, so the counter returns
    /// to zero before the star animation and nextcount.
    /// </summary>
    public void smallnextcount() {
        small_count_stage++;
        if (small_count_stage == 3)
        {
            small_count_stage = 0;
            sweet.Play("smallstar");
            nextcount();
        }
           
    }

    /// <summary>
    /// Public entry that builds a whole new round: it rewinds the big star, draws new counts,
    /// reassigns buttons and options, and hides the lines.
    /// </summary>
    public void resetButton() {
        bigsweet.Play("idle",-1,0);
        setimagelayout();
        setAnswers(count_number[0] + 1, count_number[1] + 1, count_number[2] + 1);
        setlines();
    }

    IEnumerator WaitAndresetButton(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        resetButton();
    }

    IEnumerator WaitAndresetsweet(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        resetsweet();
    }

    void resetsweet()
    {
        sweet.Play("idle");
        // Reveals the next star icon; reaching sweeticons.Length ends the level, otherwise a new
        // round is built one second later.
        sweeticons[count_stage++].localScale = Vector3.one;
        if (count_stage == sweeticons.Length)
        {
          endsound.Play();
            bigsweet.Play("bigstar");
            winicon.GetComponent<sea_nextlevel>().m_enable = true;
            // Sets m_active to false on all six sea_Judgeanswers components; setAnswers and
            // setimagelayout set the same flag to true for a new round.
            button1.GetComponent<sea_Judgeanswers>().m_active = false;
            button2.GetComponent<sea_Judgeanswers>().m_active = false;
            button3.GetComponent<sea_Judgeanswers>().m_active = false;
            options[0].GetComponent<sea_Judgeanswers>().m_active = false;
            options[1].GetComponent<sea_Judgeanswers>().m_active = false;
            options[2].GetComponent<sea_Judgeanswers>().m_active = false;
        }
        else
        {
            StartCoroutine(WaitAndresetButton(1.0f));
        }
    }

    /// <summary>
    /// Delays the star reveal by one second; with WaitAndresetButton, a new round appears two
    /// seconds after the third match.
    /// </summary>
    public void nextcount() {
            StartCoroutine(WaitAndresetsweet(1.0f));
    }
}
