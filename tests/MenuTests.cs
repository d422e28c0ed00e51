using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Host
{
    static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>Stands for a back-stack script beside MenuController.</summary>
    class BackStack : MonoBehaviour
    {
        public string scene;
        void AddBack(string s) => scene = s;
    }

    [Fact]
    public void SplashLoadsTheMenuAfterStartTime()
    {
        Engine.Register("Menu", () => { });
        Load("Splash", () =>
        {
            var loader = Add<LoadAsyncScene>();
            loader.startTime = 1;
            loader.scene = "Menu";
        });
        Engine.Frames(48);
        Assert.Equal("Splash", Scene);
        Engine.Frames(3);
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void SplashScreenLoadsTheMenuOnceCambioIsSet()
    {
        Engine.Register("Menu", () => { });
        SplashScreen splash = null;
        Load("Splash", () => splash = Add<SplashScreen>());
        Engine.Frames(5);
        Assert.Equal("Splash", Scene);
        splash.cambio = true;
        Engine.Frames(2);
        Assert.Equal("Menu", Scene);
    }

    [Theory]
    [InlineData(SystemLanguage.German, "Hallo\nWelt")]
    [InlineData(SystemLanguage.Italian, "Hello\nWorld")]
    public void IdiomaLoaderShowsTheDeviceLanguageWithLineBreaks(SystemLanguage language, string shown)
    {
        Text text = null;
        Load("Menu", () =>
        {
            Manager(language);
            text = Add<Text>();
            text.gameObject.AddComponent<IdiomaLoader>().textos = new[] { "Hola;Mundo", "Hello;World", "Salut;Monde", "Hallo;Welt", "Ola;Mundo" };
        });
        Assert.Equal(shown, text.text);
    }

    [Fact]
    public void IdiomaLoaderReplaceModePutsTheTextInPlaceOfK()
    {
        Text text = null;
        Load("Menu", () =>
        {
            Manager(SystemLanguage.French);
            text = Add<Text>();
            text.text = "10 k";
            var loader = text.gameObject.AddComponent<IdiomaLoader>();
            loader.replace = true;
            loader.textos = new[] { "puntos", "points", "pts", "Punkte", "pontos" };
        });
        Assert.Equal("10 pts ", text.text);
    }

    [Fact]
    public void MenuPanelsOpenOneAtATimeAndThePlayButtonShowsWhileTheMainIsClosed()
    {
        var menu = Add<MenuController>();
        menu.anim = Enumerable.Range(0, 7).Select(i => Add<Animator>("Panel" + i)).ToArray();
        foreach (var panel in menu.anim.Skip(3))
            panel.gameObject.SetActive(false);
        menu.PlayButtonOptional = new GameObject("Play");
        menu.anim[0].SetBool("Open", true);
        Engine.Frames(1);
        Assert.False(menu.PlayButtonOptional.activeSelf);

        menu.Options();
        Engine.Frames(1);
        Assert.True(menu.anim[3].gameObject.activeSelf && menu.anim[3].GetBool("Open"));
        Assert.False(menu.anim[0].GetBool("Open"));
        Assert.True(menu.PlayButtonOptional.activeSelf);
        menu.shop();
        Assert.False(menu.anim[3].GetBool("Open") || menu.anim[1].GetBool("Open"));
        Assert.True(menu.anim[6].GetBool("Open"));
        menu.stats();
        menu.quests();
        Assert.True(menu.anim[4].GetBool("Open"));
        Assert.False(menu.anim[5].GetBool("Open") || menu.anim[6].GetBool("Open"));

        menu.CloseAll();
        Engine.Frames(1);
        Assert.True(menu.anim[0].GetBool("Open"));
        Assert.DoesNotContain(menu.anim.Skip(1), a => a.GetBool("Open"));
        Assert.False(menu.PlayButtonOptional.activeSelf);
    }

    [Fact]
    public void OpenSceneGoesToAnAddBackReceiverWhenThereIsOne()
    {
        var menu = Add<MenuController>();
        menu.openScene("Shop");
        var back = menu.gameObject.AddComponent<BackStack>();
        menu.openScene("Stats");
        Assert.Equal("Stats", back.scene);
    }

    [Fact]
    public void PlayButtonLoadsTheTutorialUntilFirstThenTheAskedScene()
    {
        foreach (var scene in new[] { "tutorial", "Infinite" })
            Engine.Register(scene, () => { });
        var play = Add<PlayButton>();
        play.anim = play.gameObject.AddComponent<Animator>();
        play.anim.enabled = false;
        play.boton("Infinite");
        Assert.True(play.anim.enabled);
        Engine.Frames(1);
        Assert.Equal("tutorial", Scene);
        PlayerPrefs.SetInt("First", 1);
        Add<PlayButton>().boton("Infinite");
        Engine.Frames(1);
        Assert.Equal("Infinite", Scene);
    }

    static Text Stat(Action<Stats> flag)
    {
        var stats = Add<Stats>();
        stats.gameObject.AddComponent<Text>();
        flag(stats);
        return stats.GetComponent<Text>();
    }

    [Fact]
    public void StatsShowTotalsBestMeanGemsAndOwnedItems()
    {
        foreach (var (key, value) in new[] { ("PuntuacionTotal", 250), ("MejorPuntuacion", 120), ("TotalPoints", 40),
            ("NumeroDeVecesJugado", 3), ("Bola1", 1), ("Bola7", 1), ("road2", 1), ("Cancion0", 1), ("Cancion49", 1), ("Cancion50", 1) })
            PlayerPrefs.SetInt(key, value);
        var shown = new[]
        {
            Stat(s => s.total = true), Stat(s => s.mejorPuntuacion = true), Stat(s => s.puntuacionMedia = true),
            Stat(s => s.totalgemas = true), Stat(s => s.totalpelotas = true), Stat(s => s.totalcanciones = true),
            Stat(s => s.totalcarreteras = true),
        };
        Engine.Frames(1);
        Assert.Equal(new[] { "250", "120", "83", "40", "2", "2", "1" }, shown.Select(t => t.text));
    }

    [Fact]
    public void StatsCountAPlayOnlyInInfiniteAndTheMeanOfNoPlaysIsZero()
    {
        PlayerPrefs.SetInt("PuntuacionTotal", 90);
        Text mean = null;
        Load("Menu", () => mean = Stat(s => s.puntuacionMedia = true));
        Assert.Equal("0", mean.text);
        Load("Infinite", () => mean = Stat(s => s.puntuacionMedia = true));
        Assert.Equal(1, PlayerPrefs.GetInt("NumeroDeVecesJugado"));
        Assert.Equal("90", mean.text);
    }

    static Quest Quests(params bool[] active)
    {
        var quest = Add<Quest>();
        quest.quests = active.Select((on, i) => new GameObject("Reto" + i)).ToArray();
        for (int i = 0; i < active.Length; i++)
            PlayerPrefs.SetInt("Reto" + i, active[i] ? 1 : 0);
        foreach (var q in quest.quests)
            q.SetActive(false);
        return quest;
    }

    [Fact]
    public void QuestShowsTheActiveQuestsAndAddsOneFreeQuestOnANewDay()
    {
        var quest = Quests(false, false, true, false);
        Engine.Frames(1);
        Assert.True(quest.quests[2].activeSelf);
        Assert.Equal(2, quest.quests.Count(q => q.activeSelf));
        int added = Array.FindIndex(quest.quests, q => q.activeSelf && q.name != "Reto2");
        Assert.Equal(1, PlayerPrefs.GetInt("Reto" + added));
        Assert.Equal(DateTime.Today.DayOfYear, PlayerPrefs.GetInt("DiaAnterior"));

        quest = Quests(false, true, false, false);
        Engine.Frames(1);
        Assert.Single(quest.quests, q => q.activeSelf);
    }

    [Fact]
    public void QuestOnANewDayWithAllQuestsActiveAddsNone()
    {
        var quest = Quests(true, true);
        Engine.Frames(1);
        Assert.All(quest.quests, q => Assert.True(q.activeSelf));
    }

    [Fact]
    public void QuestInGameCountsAPlayForAnActiveQuestZero()
    {
        PlayerPrefs.SetInt("Reto0", 1);
        Add<Quest>().isgame = true;
        Add<Quest>().isgame = true;
        Engine.Frames(1);
        Assert.Equal(3, PlayerPrefs.GetInt("Reto0"));
    }

    [Theory]
    [InlineData("49", 0, 1, 1, 1)]
    [InlineData("50", 0, 999, 1, 1)]
    [InlineData("70", 30, 999, 1, 999)]
    [InlineData("100", 0, 999, 999, 999)]
    public void QuestLoaderCompletesQuestsFromTheScore(string label, int points, int reto1, int reto2, int reto3)
    {
        PlayerPrefs.SetInt("Points", points);
        foreach (var key in new[] { "Reto1", "Reto2", "Reto3" })
            PlayerPrefs.SetInt(key, 1);
        Add<Text>("Score").text = label;
        GameObject.Find("Score").AddComponent<QuestLoader>().puntuacion = true;
        Add<Text>("Gems").text = label;
        GameObject.Find("Gems").AddComponent<QuestLoader>();
        Engine.Frames(1);
        Assert.Equal(new[] { reto1, reto2, reto3 }, new[] { "Reto1", "Reto2", "Reto3" }.Select(PlayerPrefs.GetInt));
    }
}
