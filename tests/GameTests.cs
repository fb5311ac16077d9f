/*
 * Checks the game scripts through the stub engine, with scenes built by Host.BuildScene. Each test
 * loads a scene first, which clears the objects and resets timeSinceLevelLoad. Time.timeScale,
 * Input.axes, the cursor and event handlers stay as earlier tests left them. Results are read from
 * labels, active flags, audio sources and collider flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, since the engine's state is static.
public class GameTests
{
    /// <summary>
    /// Hooked once for the whole class; hooking it per test would build each scene again for every
    /// extra handler.
    /// </summary>
    static GameTests()
    {
        SceneManager.sceneLoading += Host.BuildScene;
    }

    private static T Load<T>(string scene, string name)
    {
        SceneManager.LoadScene(scene);
        return Host.Find<T>(name);
    }

    [Fact]
    public void MenuHelpBackStartAndExit()
    {
        MainMenu menu = Load<MainMenu>("MainMenu", "MainMenu");
        menu.helpButton();
        Assert.Equal((false, true), (menu._menuPanel.activeSelf, menu._helpPanel.activeSelf));
        menu.backButton();
        Assert.Equal((true, false), (menu._menuPanel.activeSelf, menu._helpPanel.activeSelf));
        bool quit = false;
        Application.quitting += () => quit = true;
        menu.exitButton();
        // Time.timeScale is set to 0 so the assert shows that starting the game restores 1; the
        // zero-length frame lets Update run with no time gone, giving "40".
        Time.timeScale = 0;
        menu.startButton();
        Time.Frame(0);
        BeeGame game = Host.Find<BeeGame>("GameManager");
        Assert.Equal((true, "40", 1f, CursorLockMode.Locked, false), (quit, game._timeText.text, Time.timeScale, Cursor.lockState, Cursor.visible));
        Assert.Contains(RenderSettings.skybox, game._skyboxes);
    }

    [Fact]
    public void CountdownShowsWholeSecondsThenEndsWithoutWin()
    {
        BeeGame game = Load<BeeGame>("BeeGame", "GameManager");
        // 40 minus 2.6 leaves 37.4, shown as 37; the next 38 seconds take the countdown past zero.
        Time.Frame(2.6f);
        Assert.Equal("37", game._timeText.text);
        Time.Frame(38);
        Assert.Equal((true, "0", false, CursorLockMode.None, true, 0f), (game._endCanvas.activeSelf, game._finalScoreText.text, game._winText.activeSelf, Cursor.lockState, Cursor.visible, Time.timeScale));
    }

    [Fact]
    public void MouseTurnsWithPitchHeldAndKeysFlyAlongTheFacing()
    {
        CameraController look = Load<CameraController>("BeeGame", "Bee");
        // Each step holds both mouse axes for a quarter second: Mouse Y of 50 would push pitch
        // past its bottom, so it stops at -90. Then -90 carries it to 90, and 45 brings it back to
        // 0.
        foreach ((float x, float y, float pitch) in new[] { (45f, 50f, -90f), (0f, -90f, 90f), (0f, 45f, 0f) })
        {
            Input.axes["Mouse X"] = x;
            Input.axes["Mouse Y"] = y;
            Time.Frame(0.25f);
            Assert.Equal(pitch, look.xRotation);
        }
        Input.axes.Clear();
        Input.axes["Vertical"] = 1;
        Time.Frame(0.5f);
        Input.axes.Clear();
        // The 45 of Mouse X left the bee facing along x, so half a second forward moves it 6 along
        // x and none along z.
        Assert.Equal(6, look.transform.position.x, 3);
        Assert.Equal(0, look.transform.position.z, 3);
    }

    [Fact]
    public void FlowersGiveNectarUpToMaxFullness()
    {
        BeeGame game = Load<BeeGame>("BeeGame", "GameManager");
        Assert.False(Host.Touch("Flower1"));
        AudioSource sound = Host.Find<AudioSource>("Flower1");
        Assert.Equal(("1 / 3", true, 2.25f), (game._fullnessText.text, sound.isPlaying, sound.time));
        // Fullness 2 plus these 2 points would exceed the maximum of 3, so the flower refuses and
        // stays on.
        Host.Find<Flower>("Flower2")._pointToGive = 2;
        game._fullness = 2;
        Assert.True(Host.Touch("Flower2"));
        game._maxFullness = 5;
        game._fullness = 3;
        Host.Touch("Flower3");
        Assert.Equal("4 / 5", game._fullnessText.text);
    }

    [Fact]
    public void BankingScoresNectarAndTenWinsThenBackLoadsTheMenu()
    {
        BeeGame game = Load<BeeGame>("BeeGame", "GameManager");
        AudioSource sound = Host.Find<AudioSource>("StartingPoint");
        Host.Touch("StartingPoint");
        Assert.False(sound.isPlaying);
        // Fullness is set past the maximum directly; banking moves all 9 into the score and
        // empties the bee, without ending the game.
        game._fullness = 9;
        Host.Touch("StartingPoint");
        Assert.Equal(("9", "0 / 3", true, 1.75f, false), (game._scoreText.text, game._fullnessText.text, sound.isPlaying, sound.time, game._endCanvas.activeSelf));
        game._fullness = 1;
        Host.Touch("StartingPoint");
        Assert.Equal(("10", true), (game._finalScoreText.text, game._winText.activeSelf));
        game._endCanvas.GetComponent<BeeGameUI>().backButton();
        Assert.NotNull(GameObject.Find("MainMenu"));
    }
}
