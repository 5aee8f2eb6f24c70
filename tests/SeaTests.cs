/*
 * Tests the matching game, where three buttons show numbers and three options show groups of
 * oranges to pair with them. Index reads an object's index, Option finds an option whose index
 * equals or differs from a number, Pair clicks a button and then its matching option, and Lines
 * lists which of nine Line objects show. The tests check drawn lines, selection sprites, sounds
 * and the Datas correct value.
 */
using System.Collections.Generic;
using Xunit;
using static Game;

public class SeaTests
{
    static int Index(string path)
    {
        return Get<sea_Judgeanswers>(path).index;
    }

    static string Option(int number, bool same)
    {
        for (int j = 1; j <= 3; j++)
        {
            if ((Index("Answers/Option_" + j) == number) == same)
            {
                return "Answers/Option_" + j;
            }
        }
        return null;
    }

    static string Pair(int i)
    {
        string button = "Answers/Button_" + i;
        // Returns what both clicks printed, the button click first.
        return Run("click " + button) + Run("click " + Option(Index(button), true));
    }

    /// <summary>
    /// The tests below read a pair of Button_i and Option_j as Line_(3(i-1)+j). For example,
    /// Button_2 with Option_3 draws Line_6.
    /// </summary>
    static List<int> Lines()
    {
        List<int> shown = new List<int>();
        for (int k = 1; k <= 9; k++)
        {
            if (Shows("Answers/Lines/Line_" + k))
            {
                shown.Add(k);
            }
        }
        return shown;
    }

    [Fact]
    public void ARoundShowsThreeGroupsAndTheirNumbers()
    {
        Open("sea");
        Run("wait 0.1");
        HashSet<string> counts = new HashSet<string>();
        // Group g is Orange_(10g+1) to Orange_(10g+10), and its shown count must equal
        // Option_(g+1)'s index. For example, group 1 is Orange_11 to Orange_20, checked against
        // Option_2.
        for (int g = 0; g != 3; g++)
        {
            int shown = 0;
            for (int j = 1; j <= 10; j++)
            {
                shown += Shows("Oranges/Orange_" + (10 * g + j)) ? 1 : 0;
            }
            Assert.Equal(shown, Index("Answers/Option_" + (g + 1)));
            counts.Add("" + shown);
        }
        HashSet<string> texts = new HashSet<string>();
        for (int i = 1; i <= 3; i++)
        {
            texts.Add(Text("Answers/Button_" + i + "/Text"));
        }
        // The three counts are distinct and are exactly the numbers on the buttons, and no line
        // shows yet.
        Assert.Equal(3, counts.Count);
        Assert.Equal(counts, texts);
        Assert.Empty(Lines());
    }

    [Fact]
    public void APairDrawsItsLineAndTakesNoMoreClicks()
    {
        Open("sea");
        Run("wait 0.1");
        int number = Index("Answers/Button_1");
        string option = Option(number, true);
        Assert.Equal("", Run("click Answers/Button_1"));
        // Clicking the button prints nothing. Clicking its matching option speaks the number, and
        // right_sound follows within 0.5 s with the line drawn.
        Assert.Equal("sound " + number + "\n", Run("click " + option));
        Assert.Equal("sound right_sound\n", Run("wait 0.5"));
        // option[^1] - '0' turns the path's last digit into a number, so Answers/Option_2 gives
        // Line_2.
        Assert.Equal(new List<int> { option[^1] - '0' }, Lines());
        Run("click Answers/Button_1");
        Run("click " + option);
        // Repeating the clicks on a finished pair leaves correct at 0.
        Assert.Equal(0, Get<Sea_datahandle>("Datas").correct);
        number = Index("Answers/Button_2");
        option = Option(number, true);
        // Pairing works option first too: the button click speaks the number and draws Line_(3+j).
        Run("click " + option);
        Assert.Equal("sound " + number + "\n", Run("click Answers/Button_2"));
        Assert.Contains(3 + option[^1] - '0', Lines());
    }

    [Fact]
    public void NotAPairSelectsTheOptionInstead()
    {
        Open("sea");
        Run("wait 0.1");
        // Takes an option whose index differs from Button_1's, so clicking it does not make a
        // pair.
        string option = Option(Index("Answers/Button_1"), false);
        Run("click Answers/Button_1");
        Assert.Equal("selected", Sprite("Answers/Button_1"));
        // A non-matching option click prints nothing and moves the selected sprite from the button
        // to the option. Clicking the option again unselects it.
        Assert.Equal("", Run("click " + option));
        Assert.Equal("selected", Sprite(option));
        Assert.Equal("unselected", Sprite("Answers/Button_1"));
        Assert.Empty(Lines());
        Run("click " + option);
        Assert.Equal("unselected", Sprite(option));
    }

    [Fact]
    public void ThreePairsWinASweetAndANewRound()
    {
        Open("sea");
        Run("wait 0.1");
        Pair(1);
        Pair(2);
        Pair(3);
        // After three pairs, smallstar plays within 1.5 s, and Sweet_1 appears by 2.5 s with all
        // three lines still drawn. At 3.5 s start_sound plays and the lines are cleared, so a new
        // pair works again.
        Assert.Contains("animation smallstar smallstar\n", Run("wait 1.5"));
        Assert.False(Shows("Sweets/Sweet_1"));
        Run("wait 1");
        Assert.True(Shows("Sweets/Sweet_1"));
        Assert.Equal(3, Lines().Count);
        Assert.Equal("sound start_sound\n", Run("wait 1"));
        Assert.Empty(Lines());
        Assert.Contains("sound right_sound\n", Pair(1) + Run("wait 0.5"));
    }

    [Fact]
    public void FiveSweetsWinTheLevelAndBigstarStartsTheNext()
    {
        Open("sea");
        Run("wait 0.1");
        string said = "";
        for (int round = 0; round != 5; round++)
        {
            // Clicking bigstar prints nothing while the level is unfinished.
            Assert.Equal("", Run("click Answers/bigstar"));
            said = Pair(1) + Pair(2) + Pair(3) + Run("wait 3.5");
        }
        // The fifth round ends with end_sound and the bigstar animation. Pairing then prints
        // nothing and correct stays 0 until bigstar is clicked, which sets bigstar idle, plays
        // start_sound and clears the sweets.
        Assert.Contains("sound end_sound\nanimation bigstar bigstar\n", said);
        Assert.Equal("", Pair(1));
        Assert.Equal(0, Get<Sea_datahandle>("Datas").correct);
        Assert.Equal("animation bigstar idle\nsound start_sound\n", Run("click Answers/bigstar"));
        for (int i = 1; i <= 5; i++)
        {
            Assert.False(Shows("Sweets/Sweet_" + i));
        }
        Assert.StartsWith("sound ", Pair(1));
    }
}
