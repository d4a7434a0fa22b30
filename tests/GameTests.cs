/*
 * Each test drives the game through Program.Start and Program.Command, as the console host does,
 * and then reads the state back through the main camera's Levels and Menu, the player's Controller
 * and Rigidbody2D, and the overlay Image. StartAt points PlayerPrefs at a new temporary file and
 * sets the three keys in memory before starting, so each test picks its own stage and menu flags.
 * Saved reopens that file, so it sees only what the game itself saved. Engine, Input, Time and
 * PlayerPrefs are static, so every test must begin with StartAt, which reopens the prefs and goes
 * through Engine.Reset.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as example/ does, with the saved prefs that it relies on, and plays the
/// example's commands.
/// </summary>
public class GameTests {

    /// <summary>
    /// Path of the current test's prefs file, replaced on each StartAt.
    /// </summary>
    static string prefs;

    static void StartAt (int level, int menu = 0, int level17 = 0) {
        // The temporary file starts empty, so Open reads no pairs, and the values below live only
        // in memory until the game calls Save.
        prefs = Path.GetTempFileName();
        PlayerPrefs.Open(prefs);
        PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt("Menu", menu);
        PlayerPrefs.SetInt("Level17", level17);
        // Program.Start reloads scene "1" and runs one frame, so a test's first assertion already
        // sees the stage's Start and one Update.
        Program.Start();
    }

    static void Play (params string[] commands) {
        foreach (string command in commands)
        {
            Program.Command(command);
        }
    }

    // What the file holds, as the next start of the program reads it.
    static int Saved (string key) {
        // This replaces the in-memory ints with the file's contents, so any key the game never
        // saved reads as 0.
        PlayerPrefs.Open(prefs);
        return PlayerPrefs.GetInt(key);
    }

    /// <summary>
    /// These are looked up again on each use, so after a scene reload they reach the new objects,
    /// not the removed ones.
    /// </summary>
    static Levels Levels => Camera.main.GetComponent<Levels>();
    static Menu Menu => Camera.main.GetComponent<Menu>();
    static Controller Player => Levels.player.GetComponent<Controller>();
    static Vector2 Velocity => Levels.player.GetComponent<Rigidbody2D>().velocity;
    static byte Alpha => GameObject.Find("Image").GetComponent<Image>().color.a;

    static float X (GameObject obj) {
        return obj.transform.position.x;
    }

    [Fact]
    public void ControlPressLastsOneFrameAndReleaseOneFrame () {
        StartAt(0);
        TouchDetection right = GameObject.Find("Right").GetComponent<TouchDetection>();
        // A hold sends only the pointer-down and runs one frame, and a release sends only the
        // pointer-up and runs one frame, so each flag can be checked in the frame it appears and
        // in the frame after.
        Play("hold Right");
        Assert.True(right.touchStart);
        Play("frames 1");
        Assert.False(right.touchStart);
        Assert.True(right.touchMoved);
        Play("release Right");
        Assert.True(right.touchEnd);
        Play("frames 1");
        Assert.False(right.touchEnd);
    }

    [Fact]
    public void NewGameStartsStageZeroOrWithProgressAsksFirst () {
        StartAt(0, menu: 1, level17: 1);
        Play("touch New Game");
        Assert.Equal((0, "Just Button"), (Menu.menuOpened, Levels.text.text));
        Assert.Equal((0, 0, 0), (Saved("Level"), Saved("Menu"), Saved("Level17")));

        StartAt(3, menu: 1);
        Play("touch New Game");
        // With saved progress the confirmation is expected to appear instead, leaving the stage
        // and menu flag as they were.
        Assert.Equal(-1000f, Menu.newGameText.transform.localPosition.x);
        Assert.Equal((3, 1), (Levels.level, Menu.menuOpened));
    }

    [Fact]
    public void ConfirmationNoClosesItAndYesResetsProgress () {
        StartAt(3, menu: 1);
        Play("touch New Game", "touch Text (5)");
        Assert.Equal(-1000f, Menu.newGame.transform.localPosition.x);
        Assert.Equal(-50f, Menu.newGameText.transform.localPosition.y);
        Assert.Equal(3, Levels.level);
        Play("touch New Game", "touch Text (4)");
        Assert.Equal((0, 0), (Levels.level, Menu.menuOpened));
        Assert.Equal(0, Saved("Level"));
    }

    [Fact]
    public void ContinueResumesTheSavedStage () {
        StartAt(5, menu: 1);
        Play("touch Continue");
        Assert.Equal((5, 0, "Prepare to rage"), (Levels.level, Menu.menuOpened, Levels.text.text));
        Assert.Equal(0, Saved("Menu"));
    }

    [Fact]
    public void ContinueOnStage17OpensItsDoor () {
        StartAt(17, menu: 1);
        // Scene1 puts the door at x 2.07, and -100 is where an opened door is expected to stand.
        Assert.Equal(2.07f, X(Levels.door));
        Play("touch Continue");
        Assert.Equal(-100f, X(Levels.door));
        Assert.Equal(1, Saved("Level17"));
    }

    [Fact]
    public void QuitAndTheBackKeys () {
        StartAt(0);
        // Touching Quit is expected to save Menu as 1 before quitting.
        Play("touch Quit");
        Assert.True(Application.quitting);
        Assert.Equal(1, Saved("Menu"));

        StartAt(0);
        Play("key Escape");
        Assert.Equal(1, Menu.menuOpened);
        Assert.False(Application.quitting);
        Play("key Backspace");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void EveryStageSetsUpAndStageZeroButtonOpensTheDoor () {
        // Each of the 36 stages gets a fresh start, so no stage inherits the objects or prefs of
        // the one before it.
        for (int level = 0; level <= 35; level++)
        {
            StartAt(level);
            Play("frames 1");
            Assert.Equal(level, Levels.level);
            Assert.NotNull(Levels.text.text);
        }
        StartAt(0);
        Assert.Equal("Just Button", Levels.text.text);
        Assert.Equal(2.07f, X(Levels.door));
        Play("hit button");
        Assert.Equal(-100f, X(Levels.door));
    }

    [Fact]
    public void FinishingFadesToBlackThenLoadsTheNextStageAndFadesIn () {
        StartAt(0);
        // Fade starts at 255 and takes 5 each frame: the start frame plus 49 more make 50 frames,
        // 255 - 250 = 5, and one more frame gives 0.
        Play("frames 49");
        Assert.Equal(5, Alpha);
        Play("frames 1");
        Assert.Equal(0, Alpha);
        Play("hit aim", "frames 10");
        // Ten frames after the aim, the fade back to black is expected to stand at alpha 55 with
        // time stopped.
        Assert.Equal((0f, 55), (Time.timeScale, Alpha));
        Play("frames 45");
        Assert.Equal((1, "Blue", 1f), (Levels.level, Levels.text.text, Time.timeScale));
        Assert.InRange(Alpha, 1, 254);
        Assert.Equal(1, Saved("Level"));
    }

    [Fact]
    public void PlayerMovesJumpsFromAFloorAndItsContactsRestart () {
        StartAt(0);
        float x = X(Levels.player);
        Play("hold Right", "frames 59", "release Right");
        // At timeScale 1 a moving frame shifts x by numberSpeed 2 × deltaTime 1/60, and the
        // assertion counts 60 such frames, which makes 2.
        Assert.Equal(x + 2, X(Levels.player), 3);
        Play("key A");
        Assert.Equal(x + 2 - 2 / 60f, X(Levels.player), 3);
        // No floor contact has happened since the start, so onFloor is false and the jump leaves
        // the velocity at 0.
        Play("touch Jump");
        Assert.Equal(0f, Velocity.y);
        // Scene1 tags floors "floor", so this hit sets onFloor and the jump writes 5.5, the
        // default jump.
        Play("hit floors", "touch Jump");
        Assert.Equal(5.5f, Velocity.y);
        Levels.player.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        // The earlier jump cleared onFloor, so without another floor contact the velocity stays at
        // 0.
        Play("touch Jump");
        Assert.Equal(0f, Velocity.y);

        Controller before = Player;
        // The Controller sets restart, its next Update asks for scene "1", and Frames runs one
        // extra frame after the load, so Player already names a new Controller.
        Play("hit enemies");
        Assert.NotSame(before, Player);
        before = Player;
        Play("touch replay");
        Assert.NotSame(before, Player);
    }

    [Fact]
    public void Stage7ShowsOneInterstitialWhenFinishedAndStage8None () {
        StartAt(7);
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // Console output is captured so the stub's "shown" lines can be counted; the finally block
        // puts the real writer back for the tests that follow.
        Console.SetOut(output);
        try
        {
            Play("hit aim", "frames 60");
            Assert.Equal(8, Levels.level);
            Play("hit aim", "frames 60");
            Assert.Equal(9, Levels.level);
        }
        finally
        {
            Console.SetOut(console);
        }
        // Show clears the loaded flag, so several calls across stage 7's fade still print at most
        // one line.
        Assert.Single(output.ToString().Split('\n'), line => line.Contains("shown"));
    }

    [Fact]
    public void MuteOutlivesAReloadAndTheReloadedCopyIsDestroyed () {
        StartAt(0);
        // Single asserts that exactly one active object carries the Sounds tag.
        GameObject music = GameObject.FindGameObjectsWithTag("Sounds").Single();
        Play("touch mute");
        Assert.True(music.GetComponent<AudioSource>().mute);
        Assert.Equal(-10f, X(GameObject.Find("mute")));
        Play("hit enemies");
        // The reload builds another music object, yet the test expects the original to survive and
        // the new copy to be gone.
        Assert.Same(music, GameObject.FindGameObjectsWithTag("Sounds").Single());
        // Engine.objects includes inactive objects, which Find skips, so this counts every unmute
        // that still exists.
        Assert.Single(Engine.objects, obj => obj.name == "unmute");
        Assert.True(music.GetComponent<AudioSource>().mute);
        Play("touch unmute");
        Assert.False(music.GetComponent<AudioSource>().mute);
        Assert.Equal(-10f, X(GameObject.Find("unmute")));
    }

    [Fact]
    public void Stage1RedReloadsAndBlueOpens () {
        StartAt(1);
        Play("hit button");
        Assert.Equal(-1.78f, X(Levels.buttonBlue));
        Controller before = Player;
        Play("hit buttonRed");
        Assert.NotSame(before, Player);
        Assert.Equal(2.07f, X(Levels.door));
        Play("hit button", "hit buttonBlue");
        Assert.Equal(-100f, X(Levels.door));
        Assert.Equal(-1.78f, X(Levels.buttonBluePressed));
    }

    [Fact]
    public void Stage2ButtonRestartsAndTouchingTheDoorOpensIt () {
        StartAt(2);
        Assert.Equal(2.06f, X(Levels.door));
        Controller before = Player;
        Play("hit button", "frames 1");
        Assert.NotSame(before, Player);
        Play("hit door");
        Assert.Equal(-100f, X(Levels.door));
    }

    [Fact]
    public void Stages30And34StartThePlayerElsewhere () {
        StartAt(30);
        Assert.Equal(new Vector3(-2.85f, -0.08f, 0), Levels.player.transform.position);
        StartAt(34);
        Assert.Equal(new Vector3(-3, -2.07f, 0), Levels.player.transform.position);
    }

    [Fact]
    public void Stage4ReversesTheMoves () {
        StartAt(4);
        float x = X(Levels.player);
        Play("hold Right", "frames 59", "release Right");
        Assert.Equal(x - 2, X(Levels.player), 3);
    }

    [Fact]
    public void Stages9And10ReverseGravityAndTheJump () {
        StartAt(9);
        Assert.Equal((-1f, -5.5f), (Levels.player.GetComponent<Rigidbody2D>().gravityScale, Player.jump));
        StartAt(10);
        // The gravity is reversed, so the contact with up is what is expected to allow the jump,
        // which writes the negated -5.5.
        Play("hit up", "touch Jump");
        Assert.Equal(-5.5f, Velocity.y);
        Play("touch button10");
        Assert.Equal(-100f, X(Levels.door));
    }

    [Fact]
    public void Stage11OpensAfterFiveReplaysEachFadingInAgain () {
        StartAt(11);
        // By this point Fade has long since reached 0.
        Play("frames 60");
        Assert.Equal(0, Alpha);
        Play("touch replay11", "touch replay11", "touch replay11", "touch replay11");
        Assert.Equal(2.07f, X(Levels.door));
        // Each replay runs two frames and is expected to bring the fade back near 255, so the
        // alpha is still high after four of them.
        Assert.InRange(Alpha, 240, 250);
        Play("touch replay11");
        Assert.Equal(-100f, X(Levels.door));
    }

    [Fact]
    public void Stage25KnockDoorsOpenOneByOne () {
        StartAt(25);
        Play("touch door (1)_level25");
        Assert.False(Levels.level25objects1.activeInHierarchy);
        Assert.True(Levels.level25objects2.activeInHierarchy);
        Play("touch door (2)", "touch door (3)");
        Assert.False(Levels.level25objects2.activeInHierarchy || Levels.level25objects3.activeInHierarchy);
    }

    [Fact]
    public void Stage26OpensAfter500IdleFramesAndAKeyStartsTheWaitAgain () {
        StartAt(26);
        // The key's frame restarts the count, so 499 frames after it the door still stands at
        // 2.07, and the next frame opens it.
        Play("frames 498", "key D");
        Play("frames 499");
        Assert.Equal(2.07f, X(Levels.door));
        Play("frames 1");
        Assert.Equal(-100f, X(Levels.door));
    }

    [Fact]
    public void Stage28TouchingThePlayerShootsOneBulletBesideIt () {
        StartAt(28);
        Play("touch player");
        // The Instantiate stub names copies with "(Clone)", so exactly one bullet copy must exist.
        GameObject bullet = Assert.Single(Engine.objects, obj => obj.name == "bullets(Clone)");
        Assert.Equal(X(Levels.player) + 0.25f, X(bullet), 3);
    }

    [Fact]
    public void Stage35BackControlReturnsToTheMenu () {
        StartAt(35);
        GameObject back = GameObject.Find("Text (2)");
        Assert.Equal(-220f, back.transform.localPosition.x);
        Play("touch Text (2)");
        Assert.Equal(1, Menu.menuOpened);
        Assert.Equal(-1000f, back.transform.localPosition.x);
    }

    [Fact]
    public void Stage7DoorOpensWhenItsCounterReaches12 () {
        StartAt(7);
        // The counter is set directly, so the test checks the threshold of 12 without playing the
        // stage.
        Levels.level7 = 11;
        Play("frames 1");
        Assert.Equal(2.07f, X(Levels.door));
        Levels.level7 = 12;
        Play("frames 1");
        Assert.Equal(-100f, X(Levels.door));
    }
}
