/*
 * Tests the number-recognition game, where a number is spoken and one of three buttons shows it.
 * Number and Button read the answer and find a matching or non-matching button. Each test follows
 * the printed sounds and animations through rounds by clicking and waiting.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using Xunit;
using static Game;

public class RecognizeTests
{
    static int Number()
    {
        return Get<Datahandle_recognize>("Datas").count_number + 1;
    }

    static string Button(bool right)
    {
        for (int i = 1; i <= 3; i++)
        {
            if ((Get<Judgeanswer_recognize>("Answers/Button_" + i).index == Number()) == right)
            {
                return "Answers/Button_" + i;
            }
        }
        return null;
    }

    [Fact]
    public void ARoundAsksANumberAndShowsThreeDifferentOnes()
    {
        Open("recognize");
        // Within 0.6 s of loading, press sounds and then the asked number is spoken.
        string said = Run("wait 0.6");
        Assert.Equal("sound press\nsound " + Number() + "\n", said);
        HashSet<string> texts = new HashSet<string>();
        for (int i = 1; i <= 3; i++)
        {
            texts.Add(Text("Answers/Button_" + i + "/Text"));
        }
        Assert.Equal(3, texts.Count);
        // The three buttons show distinct numbers, one of them the asked number.
        Assert.Contains("" + Number(), texts);
    }

    [Fact]
    public void TheRightButtonClosesTheGatesAndWinsACake()
    {
        Open("recognize");
        Run("wait 0.6");
        Assert.Equal("sound right_sound\n", Run("click " + Button(true)));
        // Once the right button is clicked, a further click on a button prints nothing.
        Assert.Equal("", Run("click " + Button(false)));
        Run("wait 1");
        // 1 s after the right click, the show command prints the gate with fill 0.48.
        Assert.Contains("Answers/Gate sprite=gate fill=0.48\n", Run("show"));
        // Waiting for the next press covers the cake animation. By then Cake_1 shows and both
        // gates are full, and 0.5 s later the new number is spoken.
        string said = WaitFor("sound press");
        Assert.Contains("animation Caidan caidan_gotocolumn\n", said);
        Assert.True(Shows("Cakes/Cake_1"));
        Assert.Equal(1, Get<Image>("Answers/Gate").fillAmount);
        Assert.Equal(1, Get<Image>("Answers/Gate_right").fillAmount);
        Assert.Equal("sound " + Number() + "\n", Run("wait 0.5"));
        // A click just after the new question prints nothing. After another 0.5 s a right click
        // plays right_sound again.
        Assert.Equal("", Run("click " + Button(true)));
        Run("wait 0.5");
        Assert.Equal("sound right_sound\n", Run("click " + Button(true)));
    }

    [Fact]
    public void AWrongButtonAsksANewNumberWithoutACake()
    {
        Open("recognize");
        Run("wait 0.6");
        // A wrong click plays wrong_sound and silences the buttons. Press follows between 1.4 and
        // 1.5 s later, and no cake appears.
        Assert.Equal("sound wrong_sound\n", Run("click " + Button(false)));
        Assert.Equal("", Run("click " + Button(true)));
        Assert.Equal("", Run("wait 1.4"));
        Assert.Equal("sound press\n", Run("wait 0.1"));
        Assert.False(Shows("Cakes/Cake_1"));
    }

    [Fact]
    public void FiveCakesWinTheLevelAndBigcakeStartsTheNext()
    {
        Open("recognize");
        Run("wait 1");
        string said = "";
        for (int round = 0; round != 5; round++)
        {
            Assert.Equal("", Run("click Answers/bigcake"));
            Run("click " + Button(true));
            // The last round waits for the bigcake animation instead of press. Afterwards the
            // buttons stay silent until bigcake is clicked, which plays press and clears all five
            // cakes.
            said = WaitFor(round == 4 ? "animation bigcake bigcakeshow" : "sound press");
            Run("wait 1");
        }
        Assert.Contains("sound end_sound\n", said);
        Assert.Equal("", Run("click " + Button(true)));
        Assert.Contains("sound press\n", Run("click Answers/bigcake"));
        for (int i = 1; i <= 5; i++)
        {
            Assert.False(Shows("Cakes/Cake_" + i));
        }
        Run("wait 1");
        Assert.Equal("sound right_sound\n", Run("click " + Button(true)));
    }
}
