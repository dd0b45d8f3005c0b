/*
 * Checks the cow-loading part of the first level and the level's background scripts by running the
 * game through Game.Play and searching each printed screen for text. The three loading tests share
 * one run through Loading, so the game is played once for them and each test reads the screen left
 * by a different wait. The other tests each start their own run from ToLevel and index the screens
 * by command count.
 */
using System;
using System.Linq;
using Xunit;

public class FarmTests
{
    // One drive into the park, then the first and the second cow walked onto their spots.
    static readonly Lazy<string[]> Loading = new Lazy<string[]>(() => Game.Play(Game.LoadCows));
    /// <summary>
    /// LoadCows holds eight commands and Play's [0] is the screen before any command, so Park is
    /// screen 6, after the first wait 2. FirstCow and SecondCow are screens 7 and 8, after the
    /// second and third waits.
    /// </summary>
    static string Park { get { return Loading.Value[Game.LoadCows.Length - 2]; } }
    static string FirstCow { get { return Loading.Value[Game.LoadCows.Length - 1]; } }
    static string SecondCow { get { return Loading.Value[Game.LoadCows.Length]; } }

    [Fact]
    public void EnteringTheParkFreezesTheCarAndStartsTheLoading()
    {
        // Rigidbody prints kinematic when isKinematic is set, so this checks that the frozen car's
        // line sits just above its Tractor line.
        Assert.Contains("kinematic\n  Tractor", Park);
        Assert.Contains("Trailer at (0, 0, 7.2) kinematic", Park);
        Assert.Contains("Cow1 at", Park);
        Assert.Contains("Joystick1", Park);
        Assert.Contains("Joystick2", Park);
        Assert.Contains("LoadingView", Park);
        Assert.Contains("CowCamera at (5, 6,", Park);
        // While the cows are loaded, the main camera, the canvas and the driving controls are all
        // off the screen and CowCamera views the park.
        Assert.DoesNotContain("Main Camera", Park);
        Assert.DoesNotContain("Canvas", Park);
        Assert.DoesNotContain("CarControls", Park);
    }

    [Fact]
    public void FirstCowOnItsSpotStandsInTheTrailerAndHandsOver()
    {
        // The leading spaces make the match depend on the clone's indentation in the printed tree
        // as well as its position, which lies against the trailer at (0, 0, 7.2).
        Assert.Contains("    CowInTrailer(Clone) at (0, 1, 6.2)", FirstCow);
        Assert.Contains("Cow1 plays animation idle", FirstCow);
        Assert.DoesNotContain("Cow1 at", FirstCow);
        Assert.DoesNotContain("Parking1", FirstCow);
        Assert.DoesNotContain("Joystick1", FirstCow);
        Assert.Contains("Joystick2", FirstCow);
        Assert.Contains("Cow2 at", FirstCow);
        // The camera going from x 5 to x -5 shows that it has moved on to the second cow.
        Assert.Contains("CowCamera at (-5, 6,", FirstCow);
    }

    [Fact]
    public void SecondCowOnItsSpotEndsTheLoading()
    {
        // Counting the clone's name pins the trailer to exactly two cows.
        Assert.Equal(2, Game.Count(SecondCow, "CowInTrailer(Clone)"));
        Assert.DoesNotContain("kinematic", SecondCow);
        Assert.DoesNotContain("Joystick", SecondCow);
        Assert.DoesNotContain("LoadingView", SecondCow);
        Assert.DoesNotContain("Cow2 at", SecondCow);
        Assert.Contains("Main Camera", SecondCow);
        Assert.Contains("Canvas", SecondCow);
    }

    [Fact]
    public void LevelsAmbientScriptsRun()
    {
        // s[4] follows BtnOk, s[5] follows Btn_Hint and s[6] follows a one-second wait, so
        // clicking the hint button takes the hint off.
        var s = Game.Play(Game.ToLevel.Concat(new[] { "click BtnOk", "click Btn_Hint", "wait 1" }).ToArray());
        Assert.Contains("Hint", s[4]);
        Assert.DoesNotContain("Hint", s[5]);
        Assert.Contains("Horse at (20, 0, 2", s[6]);
        Assert.Contains("Arrow at (0, 3, 0) facing (0, -0.1, 1)", s[6]);
        // After the wait the turntable no longer faces (0, 0, 1), so it has turned.
        Assert.DoesNotContain("Turntable at (-20, 0, 40) facing (0, 0, 1)", s[6]);
    }

    [Fact]
    public void MinimapPinsClickedGroundAndFlashes()
    {
        // s[5] follows the tap at (600, 450) and s[6] the tap at (0, 300), after which still only
        // one Item shows. Key H turns the map red in s[7], and one second later it is white again.
        var s = Game.Play(Game.ToLevel.Concat(new[] { "click BtnOk", "tap 600 450", "tap 0 300", "key H", "wait 1" }).ToArray());
        Assert.Contains("MiniMap image white\n    Item at (40, 30, 0) image RGBA(1, 1, 1, 0.95)", s[5]);
        Assert.Equal(1, Game.Count(s[6], "Item at"));
        Assert.Contains("MiniMap image red", s[7]);
        Assert.Contains("MiniMap image white", s[8]);
    }

    [Fact]
    public void RandomBotKeepsWandering()
    {
        var s = Game.Play(Game.ToLevel.Concat(new[] { "click BtnOk", "wait 5", "wait 5" }).ToArray());
        // Takes the text after "Bot " on its line, so each comparison shows that the line changed
        // during a five-second wait.
        string Bot(string screen) { return screen.Split("\nBot ")[1].Split('\n')[0]; }
        Assert.NotEqual(Bot(s[4]), Bot(s[5]));
        Assert.NotEqual(Bot(s[5]), Bot(s[6]));
    }
}
