// The scenes as Unity loads them from the project: objects, parents, components and the fields
// that Unity's inspector sets. Sprites are blank placeholders named for what they show.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Engine.Load looks the scene up here, so this must run before the first Load, and registering
    /// a name again replaces its builder.
    /// </summary>
    public static void Register()
    {
        Engine.Register("title", Title);
        Engine.Register("loading", Loading);
        Engine.Register("start", StartMenu);
        Engine.Register("calculate", Calculate);
        Engine.Register("recognize", Recognize);
        Engine.Register("sea", Sea);
    }

    static void Title()
    {
        Add("Title", null).AddComponent<titletostart>();
    }

    static void Loading()
    {
        Add("Banner", null).AddComponent<gdt_banner>();
        GameObject loading = Add("Loading", null);
        loading.AddComponent<Text>().text = "Loading...0%";
        loading.AddComponent<Load>();
    }

    static void StartMenu()
    {
        // Each menu entry is a root object with a Button, so click Calculate finds it by its bare
        // name.
        Clickable("Calculate", null).AddComponent<gotocaculate_2>();
        Clickable("Recognize", null).AddComponent<gotorecognize_2>();
        Clickable("Sea", null).AddComponent<gotosea>();
    }

    static void Calculate()
    {
        AudioSource[] numbers = Numbers();
        // Datas is created before the buttons and Picture. Engine.Frame walks objects in creation
        // order, so Datahandle's Start and Update run before theirs in each frame.
        Datahandle data = Add("Datas", null).AddComponent<Datahandle>();
        data.m_images = Pictures();
        data.reset_button = Picture("button");
        data.startsound = Sound("start_sound");
        data.endsound = Sound("end_sound");
        data.car = Add("Car", null).transform;
        data.car.position = new Vector3(400, 0, 0);
        data.sweeticons = Row("Sweets", "Sweet", 5, Picture("sweet"));
        foreach (Transform icon in data.sweeticons)
        {
            // Zero scale hides each sweet icon from show, because Player.Shows checks the whole
            // parent chain.
            icon.localScale = Vector3.zero;
        }
        // Orange images have no sprite, so show prints only their path and fill.
        data.oranges = Row("Oranges", "Orange", 10, null);
        GameObject answers = Add("Answers", null);
        AudioSource right = Sound("right_sound");
        AudioSource wrong = Sound("wrong_sound");
        Sprite cross = Picture("x");
        for (int i = 1; i <= 3; i++)
        {
            GameObject button = Clickable("Button_" + i, answers);
            button.AddComponent<Image>();
            Judgeanswer judge = button.AddComponent<Judgeanswer>();
            judge.number_sound = numbers;
            judge.right_sound = right;
            judge.wrong_sound = wrong;
            judge.ximage = cross;
            // Every button gets a child named Text, and Find tells them apart by path, e.g.
            // Answers/Button_2/Text.
            GameObject text = Add("Text", button);
            text.AddComponent<Text>();
            text.AddComponent<Buttonshow>();
        }
        Add("sweet", answers).AddComponent<Animator>();
        GameObject bigsweet = Clickable("bigsweet", answers);
        bigsweet.AddComponent<Animator>();
        bigsweet.AddComponent<Nextlevel_caculate>();
        GameObject picture = Add("Picture", null);
        picture.AddComponent<Image>();
        picture.AddComponent<Imagecontroller>();
        Back();
    }

    static void Recognize()
    {
        Datahandle_recognize data = Add("Datas", null).AddComponent<Datahandle_recognize>();
        data.press = Sound("press");
        data.number_sound = Numbers();
        data.endsound = Sound("end_sound");
        data.cakeicons = Row("Cakes", "Cake", 5, Picture("cake"));
        GameObject answers = Add("Answers", null);
        AudioSource right = Sound("right_sound");
        AudioSource wrong = Sound("wrong_sound");
        for (int i = 1; i <= 3; i++)
        {
            Judgeanswer_recognize judge = Clickable("Button_" + i, answers).AddComponent<Judgeanswer_recognize>();
            judge.right_sound = right;
            judge.wrong_sound = wrong;
            GameObject text = Add("Text", judge.gameObject);
            text.AddComponent<Text>();
            text.AddComponent<Buttonshow_recognize>();
        }
        Sprite gate = Picture("gate");
        Add("Gate", answers).AddComponent<Image>().sprite = gate;
        Add("Gate_right", answers).AddComponent<Image>().sprite = gate;
        Add("Caidan", answers).AddComponent<Animator>();
        GameObject bigcake = Clickable("bigcake", answers);
        bigcake.AddComponent<Animator>();
        bigcake.AddComponent<Nextlevel>();
        Back();
    }

    static void Sea()
    {
        Numbers();
        Sound("right_sound");
        Sea_datahandle data = Add("Datas", null).AddComponent<Sea_datahandle>();
        data.m_images = Pictures();
        data.startsound = Sound("start_sound");
        data.endsound = Sound("end_sound");
        data.sweeticons = Row("Sweets", "Sweet", 5, Picture("sweet"));
        data.oranges = Row("Oranges", "Orange", 30, null);
        GameObject answers = Add("Answers", null);
        Sprite[] enable_images = { Picture("unselected"), Picture("selected") };
        for (int i = 1; i <= 6; i++)
        {
            // For i from 1 to 3 this makes Button_1 to Button_3, each with a Text child. For i
            // from 4 to 6 it makes Option_1 to Option_3 with no text.
            GameObject choice = Clickable(i <= 3 ? "Button_" + i : "Option_" + (i - 3), answers);
            choice.AddComponent<Image>();
            // All six choices share one sprite array: index 0 is unselected and index 1 is
            // selected.
            choice.AddComponent<sea_Judgeanswers>().enable_images = enable_images;
            if (i <= 3)
            {
                Add("Text", choice).AddComponent<Text>();
            }
        }
        GameObject lines = Add("Lines", answers);
        for (int i = 1; i <= 9; i++)
        {
            // Line_1 to Line_9 are bare objects with only a Transform, reached as
            // Answers/Lines/Line_n.
            Add("Line_" + i, lines);
        }
        Add("smallstar", answers).AddComponent<Animator>();
        GameObject bigstar = Clickable("bigstar", answers);
        bigstar.AddComponent<Animator>();
        bigstar.AddComponent<sea_nextlevel>();
        Back();
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.objects, so creating it is all a scene
    /// needs, and a null parent leaves it at the root.
    /// </summary>
    static GameObject Add(string name, GameObject parent)
    {
        GameObject o = new GameObject(name);
        if (parent != null)
        {
            // Only the child records its parent, and Find, Path and Shows all walk or compare this
            // link upward.
            o.transform.parent = parent.transform;
        }
        return o;
    }

    static GameObject Clickable(string name, GameObject parent)
    {
        GameObject o = Add(name, parent);
        o.AddComponent<Button>();
        return o;
    }

    static void Back()
    {
        // The Back button is created last in each game scene, so its behaviour runs after the
        // others in a frame.
        Clickable("Back", null).AddComponent<gotostart>();
    }

    static Sprite Picture(string name)
    {
        // Each call makes a new sprite, so equal names give distinct objects, and show prints only
        // the name.
        return new Sprite { name = name };
    }

    static Sprite[] Pictures()
    {
        // Each call builds a fresh array in the order orange, apple, fish, so indices 0 to 2 pick
        // those pictures.
        return new Sprite[] { Picture("orange"), Picture("apple"), Picture("fish") };
    }

    static AudioSource Sound(string name)
    {
        // Each sound is a root object named after it, which is the name AudioSource.Play prints,
        // and the object also appears in show.
        return Add(name, null).AddComponent<AudioSource>();
    }

    static AudioSource[] Numbers()
    {
        AudioSource[] numbers = new AudioSource[10];
        for (int i = 0; i != 10; i++)
        {
            // Index i holds the object named i + 1, so numbers[0] is "1" and numbers[9] is "10".
            numbers[i] = Sound("" + (i + 1));
        }
        return numbers;
    }

    static Transform[] Row(string group, string name, int count, Sprite sprite)
    {
        GameObject parent = Add(group, null);
        Transform[] row = new Transform[count];
        for (int i = 0; i != count; i++)
        {
            // Children are numbered from 1, e.g. Row("Oranges", "Orange", 10, null) makes
            // Oranges/Orange_1 to Oranges/Orange_10, each with an Image of the given sprite.
            GameObject o = Add(name + "_" + (i + 1), parent);
            o.AddComponent<Image>().sprite = sprite;
            row[i] = o.transform;
        }
        return row;
    }
}
