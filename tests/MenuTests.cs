/*
 * Tests the menu side: scene changes from the splash and play button, labels chosen by device
 * language, menu panels, stats and daily quests. Most tests set PlayerPrefs keys, add components,
 * run one frame so start-up code reads those keys, then check text, active flags or the keys
 * written back. Target scenes are registered by name before anything loads them, and Scene reads
 * the active scene's name.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class MenuTests : Host
{
    static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// AddBack is private and reachable only by name, as Unity messages are, so the assertion below
    /// shows openScene passes the scene name to AddBack on the menu's own object.
    /// </summary>
    class BackStack : MonoBehaviour
    {
        public string scene;
        void AddBack(string s) => scene = s;
    }

    [Fact]
    public void SplashLoadsTheMenuAfterStartTimeOrOnceCambioIsSet()
    {
        Engine.Register("Menu", () => { });
        Load("Splash", () => { var l = Add<LoadAsyncScene>(); l.startTime = 1; l.scene = "Menu"; });
        // With startTime 1 the splash is still active after 48 frames and has changed to Menu by
        // frame 51.
        Engine.Frames(48);
        Assert.Equal("Splash", Scene);
        Engine.Frames(3);
        Assert.Equal("Menu", Scene);
        SplashScreen splash = null;
        Load("Splash", () => splash = Add<SplashScreen>());
        Engine.Frames(5);
        // Setting cambio changes the scene within two frames although no start time was set.
        splash.cambio = true;
        Engine.Frames(2);
        Assert.Equal("Menu", Scene);
    }

    static Text Label(SystemLanguage language, string text, bool replace)
    {
        Manager(language);
        var label = Add<Text>();
        label.text = text;
        var loader = label.gameObject.AddComponent<IdiomaLoader>();
        loader.replace = replace;
        // The tests below show these entries line up as Spanish, English, French, German and
        // Portuguese, and a semicolon inside an entry becomes a line break.
        loader.textos = new[] { "Hola;Mundo", "Hello;World", "Salut", "Hallo;Welt", "Ola" };
        Engine.Frames(1);
        return label;
    }

    [Fact]
    public void IdiomaLoaderShowsTheDeviceLanguageWithLineBreaksAndFallsBackToEnglish()
    {
        Assert.Equal("Hallo\nWelt", Label(SystemLanguage.German, "", false).text);
        Engine.Reset();
        // Italian has no entry, so the English one is expected.
        Assert.Equal("Hello\nWorld", Label(SystemLanguage.Italian, "", false).text);
    }

    /// <summary>
    /// In replace mode the k in "10 k" is swapped for the French entry, giving "10 Salut " with the
    /// trailing space.
    /// </summary>
    [Fact]
    public void IdiomaLoaderReplaceModePutsTheTextInPlaceOfK() =>
        Assert.Equal("10 Salut ", Label(SystemLanguage.French, "10 k", true).text);

    [Fact]
    public void MenuPanelsOpenOneAtATimeAndThePlayButtonShowsWhileTheMainIsClosed()
    {
        var menu = Add<MenuController>();
        menu.anim = Enumerable.Range(0, 7).Select(i => Add<Animator>()).ToArray();
        menu.anim[3].gameObject.SetActive(false);
        menu.PlayButtonOptional = new GameObject();
        menu.Options();
        Engine.Frames(1);
        Assert.True(menu.anim[3].gameObject.activeSelf && menu.anim[3].GetBool("Open") && menu.PlayButtonOptional.activeSelf);
        Assert.False(menu.anim[0].GetBool("Open"));
        menu.shop();
        // Opening the shop panel 6 closes the options panel 3, so only one panel is open at a
        // time.
        Assert.True(menu.anim[6].GetBool("Open") && !menu.anim[3].GetBool("Open"));
        menu.CloseAll();
        Engine.Frames(1);
        // CloseAll leaves only the main panel 0 open, and the optional play button is hidden
        // again.
        Assert.Equal(new[] { true, false, false, false, false, false, false }, menu.anim.Select(a => a.GetBool("Open")));
        Assert.False(menu.PlayButtonOptional.activeSelf);

        menu.openScene("Shop");
        var back = menu.gameObject.AddComponent<BackStack>();
        menu.openScene("Stats");
        Assert.Equal("Stats", back.scene);
    }

    [Fact]
    public void PlayButtonLoadsTheTutorialUntilFirstThenTheAskedScene()
    {
        // Building the tutorial scene sets First, so the first press goes to the tutorial and the
        // second straight to Infinite.
        Engine.Register("tutorial", () => PlayerPrefs.SetInt("First", 1));
        Engine.Register("Infinite", () => { });
        var play = Add<PlayButton>();
        play.anim = play.gameObject.AddComponent<Animator>();
        play.anim.enabled = false;
        play.boton("Infinite");
        Assert.True(play.anim.enabled);
        // The first press only enables the animator and the tutorial is active 36 frames later,
        // while the second press loads within one frame.
        Engine.Frames(36);
        Assert.Equal("tutorial", Scene);
        Add<PlayButton>().boton("Infinite");
        Engine.Frames(1);
        Assert.Equal("Infinite", Scene);
    }

    static Text Stat(Action<Stats> flag)
    {
        var stats = Add<Text>().gameObject.AddComponent<Stats>();
        flag(stats);
        return stats.GetComponent<Text>();
    }

    [Fact]
    public void StatsShowTotalsBestMeanGemsAndOwnedItems()
    {
        // Three song keys are set but the expected song total is 2, so not every key starting with
        // Cancion is counted.
        foreach (var key in "Bola1 Bola7 road2 Cancion0 Cancion49 Cancion50".Split())
            PlayerPrefs.SetInt(key, 1);
        PlayerPrefs.SetInt("PuntuacionTotal", 250);
        PlayerPrefs.SetInt("MejorPuntuacion", 120);
        PlayerPrefs.SetInt("TotalPoints", 40);
        PlayerPrefs.SetInt("NumeroDeVecesJugado", 3);
        var shown = new Action<Stats>[]
        {
            s => s.total = true, s => s.mejorPuntuacion = true, s => s.puntuacionMedia = true, s => s.totalgemas = true,
            s => s.totalpelotas = true, s => s.totalcanciones = true, s => s.totalcarreteras = true,
        }.Select(Stat).ToArray();
        Engine.Frames(1);
        // The mean is 250 / 3 = 83.3, shown as "83".
        Assert.Equal(new[] { "250", "120", "83", "40", "2", "2", "1" }, shown.Select(t => t.text));
    }

    [Fact]
    public void StatsCountAPlayOnlyInInfiniteAndTheMeanOfNoPlaysIsZero()
    {
        PlayerPrefs.SetInt("PuntuacionTotal", 90);
        Text mean = null;
        // Loading Menu counts no play, so the mean of no plays is 0; loading Infinite counts one,
        // giving 90 / 1 = 90.
        Load("Menu", () => mean = Stat(s => s.puntuacionMedia = true));
        Assert.Equal("0", mean.text);
        Load("Infinite", () => mean = Stat(s => s.puntuacionMedia = true));
        Assert.Equal("90", mean.text);
    }

    static GameObject[] Quests(params bool[] active)
    {
        var quest = Add<Quest>();
        quest.quests = active.Select(on => new GameObject()).ToArray();
        for (int i = 0; i < active.Length; i++)
        {
            PlayerPrefs.SetInt("Reto" + i, active[i] ? 1 : 0);
            // Every quest starts inactive, so only what Quest turns on in its start-up frame is
            // seen active.
            quest.quests[i].SetActive(false);
        }
        Engine.Frames(1);
        return quest.quests;
    }

    [Fact]
    public void QuestShowsTheActiveQuestsAndAddsOneFreeQuestOnANewDayOnly()
    {
        var quests = Quests(false, false, true, false);
        Assert.True(quests[2].activeSelf);
        int added = Array.FindIndex(quests, q => q.activeSelf && q != quests[2]);
        Assert.Equal(1, PlayerPrefs.GetInt("Reto" + added));
        Assert.Equal(2, quests.Count(q => q.activeSelf));
        // A second run in the same test adds nothing: only quest 1, already active, is shown.
        Assert.Single(Quests(false, true, false, false), q => q.activeSelf);
    }

    [Fact]
    public void QuestOnANewDayWithAllQuestsActiveAddsNone() => Assert.All(Quests(true, true), q => Assert.True(q.activeSelf));

    [Fact]
    public void QuestInGameCountsAPlayForAnActiveQuestZero()
    {
        PlayerPrefs.SetInt("Reto0", 1);
        Add<Quest>().isgame = true;
        Engine.Frames(1);
        Assert.Equal(2, PlayerPrefs.GetInt("Reto0"));
    }

    [Theory]
    [InlineData("49", 0, 1, 1, 1)]
    [InlineData("70", 30, 999, 1, 999)]
    [InlineData("100", 0, 999, 999, 999)]
    public void QuestLoaderCompletesQuestsFromTheScore(string label, int points, int reto1, int reto2, int reto3)
    {
        PlayerPrefs.SetInt("Points", points);
        var keys = new[] { "Reto1", "Reto2", "Reto3" };
        foreach (var key in keys)
            PlayerPrefs.SetInt(key, 1);
        // Two loaders share the label, one with puntuacion on and one with it off.
        foreach (bool score in new[] { true, false })
        {
            var text = Add<Text>();
            text.text = label;
            text.gameObject.AddComponent<QuestLoader>().puntuacion = score;
        }
        Engine.Frames(1);
        // A completed quest is expected to read 999, and a key left at 1 was not completed by that
        // label and Points pair.
        Assert.Equal(new[] { reto1, reto2, reto3 }, keys.Select(PlayerPrefs.GetInt));
    }
}
