// One test a menu job of ../shared/JOBS.md, each with a harmless mistake that its code checks for.
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Each test checks what the host prints from Run: a scene load, a url or quit line, or nothing
/// while a touch has not yet done what the button needs.
/// </summary>
public class MenuTests
{
    [Fact]
    public void IntroBlinksPlayAndHeldTouchOnItLoadsMainMenu()
    {
        var game = new Game("giris");
        // Neither a Began touch on Play nor a held touch at 640,250 prints anything.
        Assert.Equal("", game.Run("touch Began Play\nframe\ntouch Stationary 640,250\nframe"));
        // Play's alpha follows sin(Time.time * 5), so the text blinks.
        Assert.Equal(Mathf.Sin(Time.time * 5), Get<GUIText>("Play").color.a);
        // Only a held Stationary touch on Play loads mainmenu.
        Assert.Equal("loaded mainmenu\n", game.Run("touch Stationary Play\nframe"));
    }

    [Fact]
    public void StoreLinkOpensOnLift()
    {
        var game = new Game("giris");
        // A held touch on "more" prints nothing, and its alpha blinks the same way.
        Assert.Equal("", game.Run("touch Stationary more\nframe"));
        Assert.Equal(Mathf.Sin(Time.time * 5), Get<GUIText>("more").color.a);
        // The store url line is printed only once the touch is lifted.
        Assert.Equal("url https://play.google.com/store/apps/developer?id=Sample+Studio\n", game.Run("touch Ended more\nframe"));
    }

    [Fact]
    public void HeldTouchOnExitTextOrButtonQuits()
    {
        var game = new Game("giris");
        // A held touch at 640,150 hits neither exit control, while holding Exit in giris or EXIT
        // in mainmenu prints quit.
        Assert.Equal("", game.Run("touch Stationary 640,150\nframe"));
        Assert.Equal("quit\n", game.Run("touch Stationary Exit\nframe"));
        Assert.Equal("quit\n", new Game("mainmenu").Run("touch Stationary EXIT\nframe"));
    }

    [Fact]
    public void PlayMenuAndPlaymainLoadLevelMenu()
    {
        var game = new Game("mainmenu");
        // A Began touch on PLAY loads nothing.
        Assert.Equal("", game.Run("touch Began PLAY\nframe"));
        // The loading texture is fetched before the load so its state can be checked afterwards;
        // it stays hidden until the held menu touch loads levelmenu.
        var loading = Get<GUITexture>("loading");
        Assert.False(loading.enabled);
        Assert.Equal("loaded levelmenu\n", game.Run("touch Stationary menu\nframe"));
        Assert.True(loading.enabled);
        // Held PLAY and held Playmain each load levelmenu too.
        Assert.Equal("loaded levelmenu\n", new Game("mainmenu").Run("touch Stationary PLAY\nframe"));
        Assert.Equal("loaded levelmenu\n", new Game("mainmenu").Run("touch Stationary Playmain\nframe"));
    }

    [Fact]
    public void ButtonsShowPressedImageWhileHeld()
    {
        var game = new Game("mainmenu");
        // With the touch away from every button, all three show their -opak textures.
        game.Run("touch Stationary 300,300\nframe");
        Assert.Equal(new[] { "playopak", "rateopak", "exitopak" }, new[] { Texture("PLAY"), Texture("RATE"), Texture("EXIT") });
        // Holding RATE shows its pressed texture and lifting brings back the -opak one; the brake
        // pedal in free does the same.
        game.Run("touch Stationary RATE\nframe");
        Assert.Equal("rate", Texture("RATE"));
        game.Run("touch Ended 5,5\nframe");
        Assert.Equal("rateopak", Texture("RATE"));
        var free = new Game("free");
        free.Run("frame\ntouch Stationary BrakePedal\nframe");
        Assert.Equal("BrakePedal", Texture("BrakePedal"));
        free.Run("touch Ended 5,5\nframe");
        Assert.Equal("BrakePedalopak", Texture("BrakePedal"));
    }

    [Fact]
    public void EscapeHomeMenuAndFreeMoveBetweenScenes()
    {
        var game = new Game("levelmenu");
        // In levelmenu, holding free loads nothing; lifting the touch on it loads free.
        Assert.Equal("", game.Run("touch Stationary free\nframe"));
        Assert.Equal("loaded free\n", game.Run("touch Ended free\nframe"));
        // Holding menu in free loads mainmenu, and Escape there goes back to giris.
        Assert.Equal("loaded mainmenu\n", game.Run("touch Stationary menu\nframe"));
        Assert.Equal("loaded giris\n", game.Run("key Escape\nframe"));
        // Escape and home in levelmenu both lead to mainmenu; home in free leads back to
        // levelmenu.
        Assert.Equal("loaded mainmenu\n", new Game("levelmenu").Run("key Escape\nframe"));
        Assert.Equal("loaded mainmenu\n", new Game("levelmenu").Run("touch Stationary home\nframe"));
        Assert.Equal("loaded levelmenu\n", new Game("free").Run("touch Stationary home\nframe"));
    }

    [Fact]
    public void RightArrowPicksNextCarAndFreeShowsIt()
    {
        var game = new Game("levelmenu");
        // A held touch on ok without a Began keeps car1.
        game.Run("touch Stationary ok\nframe");
        Assert.True(Shown("car1"));
        // A Began, three more held frames and an Ended advance exactly one car, to car2.
        game.Run("touch Began ok\nframe\ntouch Stationary ok\nframe 3\ntouch Ended ok\nframe");
        Assert.True(Shown("car2"));
        game.Run("touch Began ok\nframe");
        Assert.Equal(new[] { false, false, true, false, false, false, false }, new[] { Shown("car1"), Shown("car2"), Shown("car3"), Shown("car4"), Shown("car5"), Shown("car6"), Shown("car7") });
        // The next tap shows car3 alone and sets the static sayac.car3s.
        Assert.True(sayac.car3s);
        // Lifting the touch on free loads free, which shows car3 and hides the Tractor.
        game.Run("touch Ended free\nframe\nframe");
        Assert.Equal(new[] { false, false, true, false, false, false, false }, new[] { Shown("Tractor"), Shown("car2"), Shown("car3"), Shown("car4"), Shown("car5"), Shown("car6"), Shown("car7") });
    }

    [Fact]
    public void TapOnCarButtonShowsThatCar()
    {
        var game = new Game("mainmenu");
        // A held touch on car2gecis doesn't switch away from araba1.
        game.Run("touch Stationary car2gecis\nframe");
        Assert.True(Shown("araba1"));
        // A Began on car4gecis shows only araba4 and sets only arabamenu.car4s.
        game.Run("touch Began car4gecis\nframe");
        Assert.Equal(new[] { false, false, false, true, false }, new[] { Shown("araba1"), Shown("araba2"), Shown("araba3"), Shown("araba4"), Shown("araba5") });
        Assert.Equal(new[] { false, false, false, true, false }, new[] { arabamenu.car1s, arabamenu.car2s, arabamenu.car3s, arabamenu.car4s, arabamenu.car5s });
    }

    [Fact]
    public void SteeringWheelIsShownOnlyWhenTurnedOn()
    {
        // Going straight into free hides the steering wheel, since the static flag starts unset.
        new Game("free").Run("frame");
        Assert.False(Shown("Direksiyon"));
        var game = new Game("levelmenu");
        // A held touch on direksiyonon leaves the flag false; a Began sets it, and free then shows
        // the wheel.
        game.Run("touch Stationary direksiyonon\nframe");
        Assert.False(direkiyonac.direksiyon);
        game.Run("touch Began direksiyonon\nframe\ntouch Ended free\nframe\nframe");
        Assert.True(Shown("Direksiyon"));
        // The flag survives scene loads, and a Began on direksiyonoff, reached through home,
        // clears it.
        game.Run("touch Stationary home\nframe\nframe\ntouch Began direksiyonoff\nframe");
        Assert.False(direkiyonac.direksiyon);
    }

    [Fact]
    public void LevelOpensAtItsSavedValue()
    {
        // SavedLevel20 at 20 opens level 20, while SavedLevel30 at 25, short of 30, keeps level 30
        // locked.
        PlayerPrefs.SetInt("SavedLevel20", 20);
        PlayerPrefs.SetInt("SavedLevel30", 25);
        new Game("levelmenu").Run("frame");
        Assert.True(Shown("play20"));
        Assert.False(Shown("lock20"));
        Assert.False(Shown("play30"));
        Assert.True(Shown("lock30"));
    }

    [Fact]
    public void SoundButtonTogglesEngine()
    {
        var game = new Game("free");
        game.Run("frame");
        var engine = Get<AudioSource>("Engine");
        // Free starts with the sound on and the Engine playing; a held touch on SOUND changes
        // nothing, and each Began flips both.
        Assert.Equal(("soundon", true), (Texture("SOUND"), engine.isPlaying));
        game.Run("touch Stationary SOUND\nframe\ntouch Began SOUND\nframe");
        Assert.Equal(("soundoff", false), (Texture("SOUND"), engine.isPlaying));
        game.Run("touch Began SOUND\nframe");
        Assert.Equal(("soundon", true), (Texture("SOUND"), engine.isPlaying));
    }

    [Fact]
    public void HeldRedPaintsCarBlack()
    {
        var game = new Game("mainmenu");
        // A Began on red leaves araba1's colour alone; a held touch paints it black.
        game.Run("touch Began red\nframe");
        Assert.NotEqual(Color.black, Get<Renderer>("araba1").material.color);
        game.Run("touch Stationary red\nframe");
        Assert.Equal(Color.black, Get<Renderer>("araba1").material.color);
    }
}
