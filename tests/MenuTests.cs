/*
 * Tests the menu scenes and shared controls by loading a scene, advancing time or clicking, and
 * comparing what is printed. That output covers scene changes, Android banner calls, quitting, and
 * the message for an unknown button.
 */
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
    [Fact]
    public void DestroySelfRemovesItsObjectAfterOneSecond()
    {
        // Registers a one-object scene so DestroySelf is timed alone: the star is still there at
        // 0.9 s and gone by 1.1 s.
        Engine.Register("destroy", () => new GameObject("Star").AddComponent<DestroySelf>());
        Open("destroy");
        Run("wait 0.9");
        Assert.NotNull(GameObject.Find("Star"));
        Run("wait 0.2");
        Assert.Null(GameObject.Find("Star"));
    }

    [Fact]
    public void TitleGoesToStartAfterOneAndAHalfSeconds()
    {
        Open("title");
        // The switch to start comes after 1 s and by 2 s.
        Assert.Equal("", Run("wait 1"));
        Assert.Equal("scene start\n", Run("wait 1"));
    }

    [Fact]
    public void LoadingShowsTheBannerAndCountsUpToStart()
    {
        Open("loading");
        // The banner shows within 7 s, and by then the loading text reads 50%. Within 8 s more the
        // banner hides and start loads.
        Assert.Equal("android showBannerAd\n", Run("wait 7"));
        Assert.Contains("Loading text=Loading...50%\n", Run("show"));
        Assert.Equal("android hideBannerAd\nscene start\n", Run("wait 8"));
    }

    [Theory]
    [InlineData("Calculate", "calculate")]
    [InlineData("Recognize", "recognize")]
    [InlineData("Sea", "sea")]
    public void StartMenuButtonsLoadTheirGames(string button, string scene)
    {
        Open("start");
        Assert.Equal("scene " + scene + "\n", Run("click " + button));
    }

    [Fact]
    public void ClickOnNothingChangesNothing()
    {
        Open("start");
        Assert.Equal("no button Nothing\n", Run("click Nothing"));
        Assert.Equal("", Run("wait 0.1"));
        Assert.NotNull(GameObject.Find("Calculate"));
    }

    [Theory]
    [InlineData("calculate")]
    [InlineData("recognize")]
    [InlineData("sea")]
    public void BackAndEscapeReturnToStart(string scene)
    {
        Open(scene);
        Assert.EndsWith("scene start\n", Run("click Back"));
        // The scene is opened again because the Back click has already left it.
        Open(scene);
        Assert.EndsWith("scene start\n", Run("key escape"));
    }

    [Fact]
    public void EscapeOnStartQuits()
    {
        Open("start");
        Assert.Equal("quit\n", Run("key escape"));
        // After quitting, Player.Run returns false for further commands.
        Assert.False(Player.Run("wait 1"));
    }
}
