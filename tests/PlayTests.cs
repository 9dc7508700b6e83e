/*
 * Drives the game only through Program.Command text commands, starting each test from
 * Program.Start and the Start button, and checks the resulting scene objects, input field, HUD
 * texts and Spawner statics after simulated waits. Play, Newest, TypeNewest and Shown are shared
 * helpers; Newest and TypeNewest depend on the spawner placing each new word as the canvas's first
 * child, so they must run after a word has spawned. Times in the tests add up from the Start
 * click, since Play itself already waits.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests
{
    // Starts a game from the menu, then waits that long.
    internal static void Play(string seconds)
    {
        Program.Start();
        Program.Command("click Start");
        Program.Command("wait " + seconds);
    }

    // The newest word is the canvas's first child.
    internal static GameObject Newest()
    {
        return GameObject.Find("Canvas").transform.GetChild(0).gameObject;
    }

    internal static string TypeNewest()
    {
        // The word's text is lowercased before typing, while the input field later shows typed
        // text in upper case.
        return Program.Command("type " + Newest().GetComponent<Text>().text.ToLower());
    }

    // The WPM shown at 5 s for a word of 1, 2 or 3 characters: 1/12 minute, 5 characters a word.
    internal static readonly int[] wpmAtFiveSeconds = { 0, 2, 4, 7 };

    internal static string Shown(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    [Fact]
    public void SpawnerPutsAShortWordOnTheCanvasEveryTenSeconds()
    {
        Play("2.9");
        // At 2.9 s nothing has spawned yet and at 3.1 s one word exists, so the first spawn falls
        // between them.
        Assert.Empty(GameObject.FindGameObjectsWithTag("wordToType"));

        Program.Command("wait 0.2");
        GameObject word = Newest();
        Assert.Equal("wordToType", word.tag);
        Assert.Matches("^[A-Z]{1,3}$", word.GetComponent<Text>().text);
        float width = word.GetComponent<RectTransform>().rect.width;
        Assert.True(width > 0);
        Assert.Equal(width, word.GetComponent<BoxCollider2D>().size.x);
        // The collider takes the text's measured width and a fixed height of 34.
        Assert.Equal(34, word.GetComponent<BoxCollider2D>().size.y);

        // 3.1 + 9.8 = 12.9 s still has one word and 13.1 s has two, ten seconds after the first
        // spawn.
        Program.Command("wait 9.8");
        Assert.Single(GameObject.FindGameObjectsWithTag("wordToType"));
        Program.Command("wait 0.2");
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("wordToType").Length);
        Assert.NotSame(word, Newest());
    }

    [Fact]
    public void TypedWordExplodesAndTextOffScreenStays()
    {
        Play("3.1");
        GameObject word = Newest();
        InputField inputField = GameObject.Find("InputField").GetComponent<InputField>();

        // A spawned word has at most three letters, so "quartz" matches none and the word stays
        // opaque.
        Program.Command("type quartz");
        Assert.Equal("QUARTZ", inputField.text);
        Assert.Equal(1, word.GetComponent<CanvasRenderer>().GetAlpha());
        // Six erases, one per letter of "quartz", empty the field before the real word is typed.
        for (int i = 0; i < 6; i++)
        {
            Program.Command("erase");
        }

        string screen = TypeNewest();
        // The screen text returned by the command must list the word as turned transparent, with
        // particles and a sound.
        Assert.Contains("\"" + word.GetComponent<Text>().text + "\" transparent particles sound\n", screen);
        Assert.Equal("", inputField.text);
        Program.Command("wait 0.9");
        // The word stays among Engine.objects for at least 0.9 s after being typed and is removed
        // by 1.1 s.
        Assert.Contains(word, Engine.objects);
        Program.Command("wait 0.2");
        Assert.DoesNotContain(word, Engine.objects);
    }

    [Fact]
    public void WpmAtFiveSecondsComesFromTheCharactersTyped()
    {
        Play("3.1");
        int length = Newest().GetComponent<Text>().text.Length;
        TypeNewest();
        // 3.1 + 1.8 = 4.9 s leaves the WPM text empty; the next 0.2 s passes the 5 s mark and
        // shows it.
        Program.Command("wait 1.8");
        Assert.Equal("", Shown("WPM"));

        Program.Command("wait 0.2");
        Assert.Equal(wpmAtFiveSeconds[length] + " WPM", Shown("WPM"));
    }

    [Fact]
    public void LevelTwoAfterThirtySecondsSpawnsFasterAndLonger()
    {
        // Each word typed as it comes, so that none ends the game.
        Play("3.1");
        TypeNewest();
        Program.Command("wait 10");
        TypeNewest();
        Program.Command("wait 10");
        TypeNewest();
        // Words are typed at 3.1, 13.1 and 23.1 s; 23.1 + 6.8 = 29.9 s is still level 1, and 30.1
        // s below is level 2.
        Program.Command("wait 6.8");
        Assert.Equal("Level 1", Shown("Level"));
        Assert.Equal((10f, 231), (Spawner.spawnTime, Spawner.lengthOfArray));

        Program.Command("wait 0.2");
        Assert.Equal("Level 2", Shown("Level"));
        // At level 2 Spawner.spawnTime drops from 10 to 9 and lengthOfArray grows from 231 to 848.
        Assert.Equal((9f, 848), (Spawner.spawnTime, Spawner.lengthOfArray));
    }
}
