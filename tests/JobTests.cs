// Each test plays a script as the README's start command does, through example/'s Program, and reads
// what it prints. The stand-in's state is static, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    private static string[] Play(params string[] args)
    {
        // A fresh writer for each run keeps that run's lines apart from earlier runs, and the
        // output stays redirected after Main returns.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Main(args);
        // Dropping empty entries removes the empty piece after the last WriteLine, so index 0 is
        // always the "frame 0 s" line.
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void MenuLevelOneOpensSceneTwoOnAScaledScreen()
    {
        // The click is in screen pixels, and Draw checks it against each control as GUI.matrix
        // places it, so this exercises the script's scaling to the larger screen.
        string[] output = Play("levelSelection", "--screen", "1600x960", "--click", "450,200");
        Assert.Equal(6, output.Count(line => line.Contains("Button ")));
        Assert.Equal("LoadLevel 2", Assert.Single(output, line => line.StartsWith("LoadLevel")));
    }

    [Theory]
    [InlineData("High Score", "400,100", "level1_texture", 3)]
    [InlineData("Level3", "600,100", "level3_texture", 4)]
    [InlineData("Level4", "150,300", "level4_texture", 5)]
    [InlineData("Level5", "400,300", "level5_texture", 6)]
    [InlineData("Level6", "600,300", "level6_texture", 7)]
    public void MenuLevelOpensItsSceneOnlyOnceItsKeyIsOne(string key, string click, string unlockedStyle, int scene)
    {
        string[] locked = Play("levelSelection", "--pref", key + "=0", "--click", click);
        // Draw prints the style's name when the text is empty, and Program names each style after
        // its field, so a line ending in unlockedStyle means that style was drawn.
        Assert.DoesNotContain(locked, line => line.StartsWith("LoadLevel") || line.EndsWith(unlockedStyle));
        // SetInt overwrites the key, so this run sees 1 even though the run before stored 0.
        string[] unlocked = Play("levelSelection", "--pref", key + "=1", "--click", click);
        Assert.Contains(unlocked, line => line.EndsWith(unlockedStyle));
        Assert.Equal("LoadLevel " + scene, Assert.Single(unlocked, line => line.StartsWith("LoadLevel")));
    }

    [Fact]
    public void MenuEscapeGoesBackToSceneZero()
    {
        // Main clears the pressed key after the first frame, so Escape is seen exactly once.
        Assert.Contains("LoadLevel 0", Play("levelSelection", "--key", "Escape"));
    }

    [Fact]
    public void TimerScript3CountsDown75SecondsThenLoadsSceneEight()
    {
        string[] output = Play("TimerScript3", "--seconds", "80", "--step", "0.5");
        Assert.Equal("Label 400,25 100x30 01:15:000", output[1]);
        // At the last frame, 74.5 + 0.5 is not over 80, so the loop ends on the scene change
        // rather than on the time limit.
        Assert.Equal(new[] { "frame 74.5 s", "Label 400,25 100x30 00:00:050", "LoadLevel 8" }, output[^3..]);
    }

    [Fact]
    public void TimerScript4CountsDown118SecondsFromMidScreenThenLoadsSceneEight()
    {
        string[] output = Play("TimerScript4", "--screen", "1600x960", "--seconds", "200", "--step", "0.5");
        // On the 1600-wide screen the label's x is 800 rather than 400, which is half the width on
        // both screens.
        Assert.Equal("Label 800,50 100x30 01:58:000", output[1]);
        Assert.Contains("Label 800,50 100x30 01:01:050", output);
        Assert.Equal(new[] { "frame 117.5 s", "Label 800,50 100x30 00:00:050", "LoadLevel 8" }, output[^3..]);
    }
}
