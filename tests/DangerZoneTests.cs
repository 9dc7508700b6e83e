using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DangerZoneTests
{
    [Fact]
    public void WordLeftUntypedEndsTheGameWithTheRunsScore()
    {
        // The first word typed, for a top WPM; the second, spawned at 13 s, left to fall.
        PlayTests.Play("3.1");
        int length = PlayTests.Newest().GetComponent<Text>().text.Length;
        PlayTests.TypeNewest();
        Program.Command("wait 22.4");
        Assert.Equal("2play", Engine.sceneName);

        Program.Command("wait 1");
        Assert.Equal("4gameover", Engine.sceneName);
        Assert.Equal("Your top WPM was " + PlayTests.wpmAtFiveSeconds[length] + " \nand you got to level 1", PlayTests.Shown("Score"));
        Assert.StartsWith("1menu\n", Program.Command("click Home"));
    }

    [Fact]
    public void WordTypedSoonAfterItEntersTheZoneLeavesTheGameOn()
    {
        // The first word enters the zone at about 6.7 s.
        PlayTests.Play("7.6");
        PlayTests.TypeNewest();
        Program.Command("wait 12.4");
        Assert.Equal("2play", Engine.sceneName);
    }
}
