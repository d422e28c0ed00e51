/*
 * Checks shop and settings behaviours: tab selection, rewarded videos, the no-ads purchase, sound,
 * pausing, leaderboard, links, screenshots and first-launch setup. Each test adds a component,
 * calls its button method or runs frames, then reads PlayerPrefs, UI state or what Social,
 * Application, NativeShare and OneSignal recorded.
 */
using System.IO;
using System.Linq;
using OneSignalPush;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class ShopTests : Host
{
    [Fact]
    public void SelectShopShowsTheChosenTabAndSlidesItsHighlightToTheTabsButton()
    {
        var shop = Add<SelectShop>();
        shop.objs = new[] { new GameObject(), new GameObject() };
        shop.buttons = shop.objs.Select(tab => Add<Image>().GetComponent<RectTransform>()).ToArray();
        // Tab 0 starts inactive, so its active state after one frame shows start-up opening the
        // first tab.
        shop.objs[0].SetActive(false);
        shop.buttons[1].position = new Vector3(200, 50, 0);
        Engine.Frames(1);
        Assert.True(shop.objs[0].activeSelf);
        shop.ChangeIndex(1);
        Assert.False(shop.objs[0].activeSelf);
        Engine.Frames(1);
        // One frame after ChangeIndex(1) the highlight's x has reached 20 of the button's 200,
        // while y already equals 50.
        Assert.Equal(20, shop.transform.position.x, 3);
        Assert.Equal(50, shop.transform.position.y);
    }

    [Fact]
    public void RewardedVideoGrantsOnlyTheItemWhoseButtonWasPressed()
    {
        new GameObject("Onesignal").AddComponent<RewardedAds>();
        var pressed = Add<PelotaGratis>();
        pressed.SetName("Bola3");
        Add<PelotaGratis>().SetName("Bola4");
        // Only the pressed button's ball is granted, and after a reset the menu's reward button
        // does not grant Bola3 again.
        pressed.boton();
        Assert.Equal(1, PlayerPrefs.GetInt("Bola3"));
        Assert.Equal(0, PlayerPrefs.GetInt("Bola4"));
        PlayerPrefs.SetInt("Bola3", 0);
        Add<VideoRewardMenu>().boton();
        Assert.Equal(0, PlayerPrefs.GetInt("Bola3"));
    }

    [Fact]
    public void NoadsPurchaseCompletionSetsNoads()
    {
        Add<Noads>().Comprar();
        Assert.Equal(1, PlayerPrefs.GetInt("noads"));
    }

    [Fact]
    public void SoundOptionTogglesTheIconAndTheMusic()
    {
        var icon = Add<Image>();
        var option = icon.gameObject.AddComponent<Sound>();
        option.ui = true;
        option.icons = new[] { new Sprite(), new Sprite() };
        var music = Add<AudioSource>();
        music.gameObject.AddComponent<Sound>();
        // The option on the icon also drives the Sound on the music source: one toggle shows icon
        // 1 and mutes, a second restores icon 0 and volume 1.
        option.changeOption();
        Engine.Frames(1);
        Assert.Same(option.icons[1], icon.sprite);
        Assert.Equal(0, music.volume);
        option.changeOption();
        Engine.Frames(1);
        Assert.Same(option.icons[0], icon.sprite);
        Assert.Equal(1, music.volume);
    }

    [Fact]
    public void SetTimescaleZeroPausesTheGame()
    {
        Spawner(30, 0);
        var orb = Add<OrbeMovimiento>();
        // With time scale 0 the orb stays at z 0 through ten frames.
        Add<SetTimescale>().change(0);
        Engine.Frames(10);
        Assert.Equal(0, orb.transform.position.z);
    }

    [Fact]
    public void LeaderboardReportsTheBestScoreAfterSignIn()
    {
        PlayerPrefs.SetInt("MejorPuntuacion", 120);
        Add<PlayGamesScript>().gameObject.AddComponent<LeaderBoard>();
        Engine.Frames(1);
        // Start-up signs in, then reports MejorPuntuacion, 120, to the leaderboard.
        Assert.True(Social.localUser.authenticated);
        Assert.Equal(120, Social.best["YOUR_LEADERBOARD_ID"]);
    }

    [Fact]
    public void PrivacityOpensThePolicyAndTheStorePage()
    {
        var links = Add<Privacity>();
        links.priva();
        links.rate();
        Assert.Equal(2, Application.openedURLs.Distinct().Count());
    }

    [Fact]
    public void ScreenshotCapturesShowsThePreviewAndSharesInTheDeviceLanguage()
    {
        Manager(SystemLanguage.Portuguese);
        var shot = Add<Screenshot>();
        shot.imagen = shot.gameObject.AddComponent<RawImage>();
        shot.screencapture = new GameObject();
        shot.screencapture.SetActive(false);
        shot.logo = new GameObject();
        shot.Textos = new[] { "", "", "", "", "Olha" };
        string file = Path.Combine(Application.persistentDataPath, "InfinityRush.jpg");
        // Deleting the file first means its existence after 26 frames shows this capture wrote it.
        File.Delete(file);
        Engine.Frames(26);
        Assert.True(File.Exists(file));
        Assert.NotNull(shot.imagen.texture);
        Engine.Frames(50);
        // By frame 76 the preview is shown and the logo hidden; sharing uses entry 4 of Textos for
        // Portuguese.
        Assert.True(shot.screencapture.activeSelf);
        Assert.False(shot.logo.activeSelf);
        shot.boton();
        Assert.Equal((file, "Olha"), (NativeShare.shared.file, NativeShare.shared.text));
    }

    [Fact]
    public void FirstLaunchGivesBallOneAndStartsOneSignal()
    {
        Add<onesignalStart>();
        Engine.Frames(1);
        // A first launch gives ball 1 and starts OneSignal with notifications shown while the app
        // is in focus.
        Assert.Equal(1, PlayerPrefs.GetInt("Bola1"));
        Assert.True(OneSignal.initialized);
        Assert.Equal(OneSignal.OSInFocusDisplayOption.Notification, OneSignal.inFocusDisplayType);
    }
}
