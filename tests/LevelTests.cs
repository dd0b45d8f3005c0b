/*
 * Plays the first level with extra commands after ToLevel and checks the printed screens for the
 * objective, pause, running out of time, winning and the menus reached from the level. Level
 * prefixes ToLevel, so s[3] is the opened level and each extra command's screen follows from s[4].
 * Each call starts from a new folder, so nothing is bought or unlocked unless the commands
 * themselves earn it.
 */
using System.Linq;
using Xunit;

public class LevelTests
{
    static string[] Level(params string[] commands) { return Game.Play(Game.ToLevel.Concat(commands).ToArray()); }

    [Fact]
    public void LevelWaitsBehindTheObjectiveUntilOk()
    {
        // Steering and waiting before OK change nothing: s[4] shows the level held at timeScale 0
        // behind the objective with the car controller off, and s[6], after OK, shows time running
        // and the HUD up.
        var s = Level("steer 0 1", "wait 1", "click BtnOk");
        Assert.Contains("timeScale 0", s[4]);
        Assert.Contains("Objective", s[4]);
        Assert.Contains("Player RCCCarControllerV2 off\n", s[4]);
        Assert.DoesNotContain("HUD", s[4]);
        // With nothing bought in a fresh folder, the level drives the Tractor and no Truck.
        Assert.Contains("\n  Tractor\n", s[4]);
        Assert.DoesNotContain("Truck", s[4]);
        Assert.Contains("timeScale 1", s[6]);
        Assert.DoesNotContain("Objective", s[6]);
        Assert.Contains("HUD", s[6]);
        Assert.DoesNotContain("RCCCarControllerV2 off", s[6]);
    }

    [Fact]
    public void RunningOutOfTimeFailsOnce()
    {
        // s[5] comes after 4.5 seconds, where the timer reads 15, and the next 16 seconds run it
        // out in s[6]. The further five-second wait in s[7] must neither fail the level again nor
        // ask for a second ad, and Restart in s[8] brings back the objective.
        var s = Level("click BtnOk", "wait 4.5", "wait 16", "wait 5", "click Btn_Restart");
        Assert.Contains("timeText \"15\"", s[5]);
        Assert.Contains("Dia_Failed", s[6]);
        Assert.Equal(1, Game.Count(s[6], "interstitial ad requested"));
        Assert.Contains("timeScale 0", s[6]);
        Assert.Contains("RCCCarControllerV2 off", s[6]);
        Assert.DoesNotContain("HUD", s[6]);
        Assert.DoesNotContain("MiniMap image", s[6]);
        Assert.DoesNotContain("interstitial", s[7]);
        Assert.Contains("Objective", s[8]);
    }

    [Fact]
    public void PauseFreezesAndResumeUndoesIt()
    {
        var s = Level("click BtnOk", "steer 0 1", "click Btn_Paused", "wait 1", "click Btn_Resume", "click Btn_Paused", "click Btn_Next", "click BtnLevels");
        Assert.Contains("Dia_Pause", s[6]);
        Assert.Contains("timeScale 0  audio paused", s[6]);
        Assert.Contains("RCCCarControllerV2 off", s[6]);
        Assert.DoesNotContain("HUD", s[6]);
        Assert.DoesNotContain("MiniMap image", s[6]);
        // Comparing the Player line before and after one second in pause shows that the car does
        // not move while the game is paused.
        Assert.Equal(s[6].Split("Player")[1].Split('\n')[0], s[7].Split("Player")[1].Split('\n')[0]);
        Assert.DoesNotContain("Dia_Pause", s[8]);
        Assert.Contains("HUD", s[8]);
        Assert.Contains("MiniMap image", s[8]);
        Assert.DoesNotContain("RCCCarControllerV2 off", s[8]);
        // Btn_Next in the pause dialog shows the level panel with Loading in s[10], and BtnLevels
        // reaches the LevelSelection scene in s[11] with timeScale back at 1, so leaving a paused
        // level undoes the pause.
        Assert.Contains("pnl_LevelSelection", s[10]);
        Assert.Contains("Loading", s[10]);
        Assert.Contains("== LevelSelection  timeScale 1\n", s[11]);
    }

    [Fact]
    public void PauseRestartsOrLeavesForTheMenu()
    {
        // Restart in s[6] reloads GamePlay, which stops again at the objective with time at 0.
        // Main menu from the second pause, in s[9], arrives with timeScale 1.
        var s = Level("click BtnOk", "click Btn_Paused", "click Btn_Restart", "click BtnOk", "click Btn_Paused", "click Btn_MainMenu");
        Assert.Contains("== GamePlay  timeScale 0\n", s[6]);
        Assert.Contains("Objective", s[6]);
        Assert.Contains("== MainMenu  timeScale 1\n", s[9]);
    }

    [Fact]
    public void LoadingTheCowsAndReachingTheFinishCompletesTheLevel()
    {
        // done is 9, the screen after wait 3, where the level is won. s[10], after wait 20, shows
        // no late failure and no second ad. s[11] shows 6500 coins, which is 1500 more than a
        // first run's 5000, and s[12] shows Level2 marked yellow and pressable.
        var s = Game.Play(Game.LoadCows.Concat(new[] { "wait 3", "wait 20", "click Btn_MainMenu", "click Btn_Play" }).ToArray());
        int done = Game.LoadCows.Length + 1;
        Assert.Contains("Dia_Success", s[done]);
        Assert.Equal(1, Game.Count(s[done], "interstitial ad requested"));
        Assert.Contains("RCCCarControllerV2 off", s[done]);
        Assert.DoesNotContain("MiniMap image", s[done]);
        Assert.DoesNotContain("Dia_Failed", s[done + 1]);
        Assert.DoesNotContain("interstitial", s[done + 1]);
        Assert.Contains("txt_Coins \"6500 $\"", s[done + 2]);
        Assert.Contains("Level2 image yellow (button)", s[done + 3]);
    }

    [Fact]
    public void OlderLevelScreenOpensWonLevelsAndItsMenuAsksBeforeQuitting()
    {
        var s = Game.Play(Game.LoadCows.Concat(new[] { "wait 3", "click Btn_Restart", "click BtnOk", "click Btn_Paused", "click BtnLevels",
            "click ButtonExit", "click ButtonNo", "click Level2", "click BtnOk", "click Btn_Paused", "click BtnLevels", "click ButtonPlay",
            "click BtnOk", "click Btn_Paused", "click BtnLevels", "click ButtonExit", "click ButtonYes" }).ToArray());
        // screen is 13, the level screen opened by BtnLevels from the pause after the restart. Of
        // the screens that follow, +1 and +2 are the exit dialog and its No, +3 is the Level2
        // click, +7 is ButtonPlay and +12 is the final Yes.
        int screen = Game.LoadCows.Length + 5;
        Assert.Contains("Level2 image white (button)\n      Icon image white sprite open", s[screen]);
        Assert.Contains("Level3 image white (button, cannot press)\n      Icon image white sprite locked", s[screen]);
        Assert.Contains("ExitDialog", s[screen + 1]);
        Assert.DoesNotContain("Levels", s[screen + 1]);
        Assert.Contains("Levels", s[screen + 2]);
        Assert.Contains("== GamePlay", s[screen + 3]);
        Assert.Contains("== GamePlay", s[screen + 7]);
        Assert.Contains("quit", s[screen + 12]);
    }
}
