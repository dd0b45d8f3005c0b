/*
 * Plays the main menu, garage, sound switch and level picker through Game and checks the printed
 * screens and the saved prefs file. Tests that take a folder from Game.NewFolder run the game more
 * than once in it, so the PlayerPrefs.txt written by one run is read by the next. That is how
 * these tests check that coins, purchases and the chosen level outlast a restart.
 */
using System.IO;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstRunGrantsCoinsOnceAndTheyOutlastARestart()
    {
        string folder = Game.NewFolder();
        // first[0] is the screen before any command: a fresh folder starts with 5000 coins and the
        // earn message. The second run in the same folder shows the coins without the message, so
        // both the coins and the grant itself were saved.
        var first = Game.PlayIn(folder, "click Btn_EarnOK");
        Assert.Contains("txt_Coins \"5000 $\"", first[0]);
        Assert.Contains("pnl_EarnMessage", first[0]);
        Assert.DoesNotContain("pnl_EarnMessage", first[1]);

        var again = Game.PlayIn(folder);
        Assert.DoesNotContain("pnl_EarnMessage", again[0]);
        Assert.Contains("txt_Coins \"5000 $\"", again[0]);
    }

    [Fact]
    public void MenuButtonsDispatchByName()
    {
        // From s[1] on, the screens follow Btn_Play, wait 2, Btn_BackLvls, Btn_RateUs,
        // Btn_MoreGames, Btn_Exit, a Btn_Play that is not shown, Btn_No, Escape, the unknown
        // command fly and then Btn_Yes.
        var s = Game.Play("click Btn_Play", "wait 2", "click Btn_BackLvls", "click Btn_RateUs", "click Btn_MoreGames",
            "click Btn_Exit", "click Btn_Play", "click Btn_No", "key Escape", "fly", "click Btn_Yes", "wait 1");
        Assert.Contains("pnl_LevelSelection", s[1]);
        Assert.Contains("pnl_MainMenu animator trigger IsPlay", s[1]);
        Assert.Equal(1, Game.Count(s[1], "interstitial ad requested"));
        Assert.Equal(1, Game.Count(s[2], "interstitial ad requested"));
        Assert.Contains("pnl_LevelSelection animator trigger IsLevelBack", s[3]);
        Assert.Contains("open URL https://play.google.com/store/apps/details?id=", s[4]);
        Assert.Contains("open URL https://play.google.com/store/apps/developer?id=", s[5]);
        Assert.Contains("pnl_Quit", s[6]);
        Assert.DoesNotContain("pnl_MainMenu", s[6]);
        // With the quit panel open, Btn_Play is not on the screen, so the click only reports that.
        Assert.Contains("no button Btn_Play on the screen", s[7]);
        Assert.DoesNotContain("pnl_Quit", s[8]);
        Assert.Contains("pnl_Quit", s[9]);
        Assert.Contains("commands:", s[10]);
        Assert.Contains("quit", s[11]);
        // Twelve pieces are [0] plus one for each of the first eleven commands. Btn_Yes quits, so
        // the last wait 1 gets no prompt.
        Assert.Equal(12, s.Length);
    }

    [Fact]
    public void CarPanelOpensFromTheMenuAndLeadsBackOrOn()
    {
        var s = Game.Play("click Btn_Garage", "click Btn_CarBack", "click Btn_Garage", "click Btn_CarNext");
        Assert.Contains("pnl_CarSelection", s[1]);
        Assert.DoesNotContain("pnl_MainMenu", s[1]);
        Assert.DoesNotContain("pnl_CarSelection", s[2]);
        Assert.Contains("pnl_MainMenu", s[2]);
        Assert.DoesNotContain("pnl_CarSelection", s[4]);
        Assert.Contains("pnl_LevelSelection", s[4]);
    }

    [Fact]
    public void SoundSwitchMutesAndRestoresMusicBirdsAndClicks()
    {
        // Birds play at 0.5 within the first 3.5 seconds. After muting, ten seconds bring no birds
        // and the Level1 click in s[5] makes no click sound. Unmuting in s[6] restarts the music
        // at 0.8, and the next click plays at volume 1.
        var s = Game.Play("wait 3.5", "click Btn_Sound", "wait 10", "click Btn_Play", "click Level1", "click Btn_Sound", "click Level1");
        Assert.Contains("ASBirdSound plays birds at volume 0.5", s[1]);
        Assert.Contains("Btn_Sound image white sprite sound off", s[2]);
        Assert.Contains("ASMainMenu volume 0", s[2]);
        Assert.DoesNotContain("ASBirdSound plays", s[3]);
        Assert.DoesNotContain("ASBtnSound plays", s[5]);
        Assert.Contains("sprite sound on", s[6]);
        Assert.Contains("ASMainMenu plays music at volume 0.8", s[6]);
        Assert.Contains("ASBtnSound plays click once at volume 1", s[7]);
    }

    [Fact]
    public void ShopBuysWhatTheCoinsCoverAndTheLevelDrivesOnlyAnOwnedVehicle()
    {
        string folder = Game.NewFolder();
        // The first vehicle shows no lock, while the second shows one in s[2] until Equip buys it
        // in s[3]. Equip on the third, in s[5], leaves the lock in place. The level at s[9] drives
        // the Truck, and a later run shows 2000 coins, so the purchase cost 3000 out of 5000 and
        // was saved.
        var s = Game.PlayIn(folder, "click Btn_Garage", "click Btn_Next", "click Btn_Equip", "click Btn_Next", "click Btn_Equip",
            "click Btn_CarBack", "click Btn_Play", "click Level1", "click Btn_PlayLevel");
        Assert.DoesNotContain("img_Lock", s[1]);
        Assert.Contains("Btn_CarNext", s[1]);
        Assert.Contains("img_Lock", s[2]);
        Assert.Contains("Btn_Equip", s[2]);
        Assert.DoesNotContain("Btn_CarNext", s[2]);
        Assert.DoesNotContain("img_Lock", s[3]);
        Assert.Contains("Btn_CarNext", s[3]);
        // 2000 coins are left, which do not cover the 4000 the third vehicle costs.
        Assert.Contains("img_Lock", s[5]);
        Assert.Contains("\n  Truck\n", s[9]);
        Assert.DoesNotContain("Harvester", s[9]);
        Assert.DoesNotContain("Tractor", s[9]);
        Assert.Contains("txt_Coins \"2000 $\"", Game.PlayIn(folder)[0]);
    }

    [Fact]
    public void LevelPickerOpensOnlyUnlockedLevelsAndLoadsTheChosenOne()
    {
        string folder = Game.NewFolder();
        // Level2 is locked on a fresh run, so clicking it is only reported. Level1 is then chosen
        // and marked yellow. Btn_NextLevel and Btn_Home leave CurrentLevel=1 in the prefs, and a
        // new run through ToLevel reaches GamePlay at s[3].
        var s = Game.PlayIn(folder, "click Btn_Play", "click Level2", "click Level1", "click Btn_NextLevel", "click Btn_Home");
        Assert.Contains("Level2 image white (button, cannot press)", s[1]);
        Assert.Contains("Level2 cannot be pressed", s[2]);
        Assert.Contains("Level1 image yellow (button)", s[3]);
        Assert.Contains("Btn_PlayLevel", s[3]);
        Assert.Contains("== MainMenu", s[5]);
        Assert.DoesNotContain("pnl_LevelSelection", s[5]);
        Assert.Contains("CurrentLevel=1", File.ReadAllText(Path.Combine(folder, "PlayerPrefs.txt")));
        Assert.Contains("== GamePlay", Game.PlayIn(folder, Game.ToLevel)[3]);
    }
}
