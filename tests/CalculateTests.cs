/*
 * Tests the counting game, where oranges show and one of three buttons holds their count. Number
 * reads the answer as the Datas object's count_number plus one, and Button finds a button whose
 * index matches it or differs from it. The tests click, advance time with wait commands, and
 * compare the printed sounds and animations and the sprites shown.
 */
using System.Collections.Generic;
using Xunit;
using static Game;

public class CalculateTests
{
    static int Number()
    {
        return Get<Datahandle>("Datas").count_number + 1;
    }

    /// <summary>
    /// Returns the first of the three buttons whose index equals the answer (right true) or differs
    /// from it (right false), or null when none does.
    /// </summary>
    static string Button(bool right)
    {
        for (int i = 1; i <= 3; i++)
        {
            if ((Get<Judgeanswer>("Answers/Button_" + i).index == Number()) == right)
            {
                return "Answers/Button_" + i;
            }
        }
        return null;
    }

    /// <summary>
    /// Waits 4 s, which covers the 3.1 s that TheRightButtonSendsTheCarAndStartsANewRound shows
    /// pass between the right click and start_sound.
    /// </summary>
    static string Win()
    {
        return Run("click " + Button(true)) + Run("wait 4");
    }

    [Fact]
    public void ARoundShowsTheOrangesAndThreeDifferentNumbers()
    {
        // Loads the scene 50 times so the checks hold over many rounds, not just one.
        for (int round = 0; round != 50; round++)
        {
            Open("calculate");
            Run("wait 0.1");
            int shown = 0;
            for (int j = 1; j <= 10; j++)
            {
                if (Shows("Oranges/Orange_" + j))
                {
                    shown++;
                    Assert.Equal(Sprite("Picture"), Sprite("Oranges/Orange_" + j));
                }
            }
            // Between 1 and 10 oranges show, all with the Picture sprite, and their count must
            // equal the answer.
            Assert.InRange(shown, 1, 10);
            Assert.Equal(shown, Number());
            HashSet<string> texts = new HashSet<string>();
            for (int i = 1; i <= 3; i++)
            {
                texts.Add(Text("Answers/Button_" + i + "/Text"));
                Assert.True(int.Parse(Text("Answers/Button_" + i + "/Text")) > 0);
            }
            // The three buttons show distinct positive numbers, one of them the orange count.
            Assert.Equal(3, texts.Count);
            Assert.Contains("" + shown, texts);
        }
    }

    [Fact]
    public void AWrongButtonShowsTheCrossAndTakesNoMoreClicks()
    {
        Open("calculate");
        Run("wait 0.1");
        string wrong = Button(false);
        // A wrong click plays wrong_sound and turns that button's sprite to x. Clicking it again
        // prints nothing.
        Assert.Equal("sound wrong_sound\n", Run("click " + wrong));
        Assert.Equal("x", Sprite(wrong));
        Assert.Equal("", Run("click " + wrong));
    }

    [Fact]
    public void TheRightButtonSendsTheCarAndStartsANewRound()
    {
        Open("calculate");
        Run("wait 0.1");
        string wrong = Button(false);
        Run("click " + wrong);
        // Timeline from the right click, which speaks the number: at 0.5 s right_sound plays and
        // the buttons hide; at 1.6 s the sweet animation starts; at 2.6 s it returns to idle and
        // Sweet_1 shows; at 3.1 s start_sound plays; by 4.1 s the wrong button is back with its
        // plain sprite.
        Assert.Equal("sound " + Number() + "\n", Run("click " + Button(true)));
        Assert.Equal("sound right_sound\n", Run("wait 0.5"));
        Assert.False(Shows("Answers/Button_1") || Shows("Answers/Button_2") || Shows("Answers/Button_3"));
        Assert.Equal("animation sweet sweet\n", Run("wait 1.1"));
        Assert.False(Shows("Sweets/Sweet_1"));
        Assert.Equal("animation sweet idle\n", Run("wait 1"));
        Assert.True(Shows("Sweets/Sweet_1"));
        Assert.Equal("sound start_sound\n", Run("wait 0.5"));
        Run("wait 1");
        Assert.True(Shows(wrong));
        Assert.Equal("button", Sprite(wrong));
    }

    [Fact]
    public void FiveSweetsWinTheLevelAndBigsweetStartsTheNext()
    {
        Open("calculate");
        Run("wait 0.1");
        string said = "";
        for (int round = 0; round != 5; round++)
        {
            // Clicking bigsweet prints nothing before the level is won.
            Assert.Equal("", Run("click Answers/bigsweet"));
            said = Win();
        }
        // The fifth win ends with end_sound and the bigsweet animation. Only then does bigsweet
        // start a new level: it clears all five sweets, and a second later a right answer speaks
        // its number again.
        Assert.Contains("sound end_sound\nanimation bigsweet bigsweet\n", said);
        Assert.Contains("sound start_sound\n", Run("click Answers/bigsweet"));
        for (int i = 1; i <= 5; i++)
        {
            Assert.False(Shows("Sweets/Sweet_" + i));
        }
        Run("wait 1");
        Assert.Contains("sound " + Number() + "\n", Win());
    }
}
