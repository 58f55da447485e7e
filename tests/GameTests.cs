using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that no two tests share the engine's static state at once.
public class GameTests
{
    // Screen points: the buttons, and one where nothing is.
    static readonly Vector2 play = new(400, 288), exit = new(400, 192), button = new(688, 96), nothing = new(400, 240);
    readonly StringWriter output = new();

    public GameTests()
    {
        GameObject.all.Clear();
        AdsManager.manager = null;
        Application.isPlaying = true;
        Application.levels = Host.Build;
        Console.SetOut(output);
    }

    // What the frames print after the level loads.
    string Play(int level, params Vector2[][] frames)
    {
        Application.LoadLevel(level);
        output.GetStringBuilder().Clear();
        foreach (var fingers in frames)
        {
            Host.Frame(fingers);
        }
        return output.ToString();
    }

    [Fact]
    public void PlayLoadsTheDayRun()
    {
        Assert.StartsWith("level 1\nfox plays Run\n", Play(0, [play]));
    }

    [Fact]
    public void ExitQuits()
    {
        Assert.Equal("quit\n", Play(0, [exit]));
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void FacebookOpensOnlyOnOneFingerOnTheIcon()
    {
        // Two fingers, a miss, then one finger held on the icon.
        Assert.Equal("opened https://www.facebook.com/SampleStudioGames\n", Play(0, [exit, button], [nothing], [button], [button]));
    }

    [Theory]
    [InlineData(1, "Run", "jumpp")]
    [InlineData(2, "nightrun", "nightjump")]
    public void JumpButtonJumpsOnlyFromTheGround(int level, string run, string jump)
    {
        // Off the button as the cloud leaves the screen, two fingers, the jump, the pull-back, then a tap while not grounded.
        var printed = Play(level, [nothing], [button, button], [button], [], [button]);
        Assert.Equal($"cloud destroyed\nfox plays {jump}\nfox moved to y -1.5\nfox moved to y -2.5\nfox plays {run}\n", printed);
    }

    [Fact]
    public void AdsManagerKeepsOneBannerAcrossLevels()
    {
        Application.LoadLevel(0);
        var kept = AdsManager.manager.gameObject;
        Host.Frame(play);
        Assert.Same(kept, Assert.Single(GameObject.all, gameObject => gameObject.name == "ads"));
        Assert.Single(output.ToString().Split('\n'), line => line.StartsWith("banner"));
    }
}
