/*
 * Runs a scripted session of the bee game on the stub engine and prints what it sees. BuildScene
 * is hooked to SceneManager.sceneLoading and builds each scene's objects: the menu's panels, or
 * the game manager with its labels and end canvas, the bee, a StartingPoint and twelve flowers.
 * Main presses the menu buttons and plays two rounds by setting Input axes and calling Time.Frame.
 * Touch stands in for collisions. Every reference is looked up again after a load, since loading
 * discards the old objects.
 */
using static System.Console;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>Plays the engine's part: builds each scene's objects, runs frames, clicks and touches.</summary>
public static class Host
{
    public static void BuildScene(string sceneName)
    {
        if (sceneName == "MainMenu")
        {
            MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
            menu._menuPanel = new("MenuPanel");
            menu._helpPanel = new("HelpPanel");
            menu._helpPanel.SetActive(false);
            return;
        }
        BeeGame game = new GameObject("GameManager").AddComponent<BeeGame>();
        game._timeText = Label("");
        game._scoreText = Label("0");
        game._fullnessText = Label("0 / 3");
        game._endCanvas = new("EndCanvas");
        game._endCanvas.AddComponent<BeeGameUI>();
        game._endCanvas.SetActive(false);
        game._finalScoreText = Label("");
        game._winText = new("WinText");
        game._winText.SetActive(false);
        game._skyboxes = new[] { new Material { name = "Day" }, new Material { name = "Dusk" } };
        GameObject bee = new("Bee");
        bee.AddComponent<PlayerMovement>().controller = bee.AddComponent<CharacterController>();
        bee.AddComponent<CameraController>()._playerBody = bee.transform;
        // Trigger gives each object a Collider, which Touch reads, and an AudioSource, whose
        // isPlaying and time the tests check.
        Trigger<StartingPoint>("StartingPoint");
        for (int i = 1; i <= 12; i++)
        {
            Trigger<Flower>("Flower" + i);
        }
    }

    private static Text Label(string text)
    {
        Text label = new GameObject("Text").AddComponent<Text>();
        label.text = text;
        return label;
    }

    private static void Trigger<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject trigger = new(name);
        trigger.AddComponent<T>();
        trigger.AddComponent<Collider>();
        trigger.AddComponent<AudioSource>();
    }

    /// <summary>
    /// GameObject.Find returns null when no active object has the name, so Find then throws.
    /// </summary>
    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    /// <summary>The bee flies into the named object, if its collider is on; says if it is on after.</summary>
    public static bool Touch(string name)
    {
        Collider target = Find<Collider>(name);
        if (target.enabled)
        {
            // GetComponent<Collider> on the bee yields its CharacterController, the only component
            // there derived from Collider.
            target.gameObject.SendMessage("OnTriggerEnter", Find<Collider>("Bee"));
        }
        // Read after the message, so true means the target stayed on; Main treats a flower that
        // stays on as having refused nectar.
        return target.enabled;
    }

    public static void Main()
    {
        // Subscribed before the first load, because LoadScene calls it after clearing the scene
        // and before broadcasting Awake and Start.
        SceneManager.sceneLoading += BuildScene;
        // The stub's Quit only raises this event, so exiting here is what ends Main after
        // exitButton.
        Application.quitting += () => System.Environment.Exit(0);
        SceneManager.LoadScene("MainMenu");
        MainMenu menu = Find<MainMenu>("MainMenu");
        menu.helpButton();
        WriteLine($"Help shown: {menu._helpPanel.activeSelf}");
        menu.backButton();
        WriteLine($"Menu shown: {menu._menuPanel.activeSelf}");
        for (int round = 0; round < 2; round++)
        {
            menu.startButton();
            BeeGame game = Find<BeeGame>("GameManager");
            Input.axes["Mouse X"] = 15;
            Input.axes["Vertical"] = 1;
            for (int frame = 0; frame < 3; frame++)
            {
                Time.Frame(0.5f);
            }
            Input.axes.Clear();
            Vector3 bee = GameObject.Find("Bee").transform.position;
            WriteLine($"Sky {RenderSettings.skybox.name}; bee at x {bee.x:F1}, z {bee.z:F1}; time left {game._timeText.text}");
            // Flowers are visited in the first round only; a refused one is tried again after
            // banking.
            for (int i = 1; round == 0 && i <= 12; i++)
            {
                if (Touch("Flower" + i))
                {
                    WriteLine($"Flower{i} refused at {game._fullnessText.text}");
                    Touch("StartingPoint");
                    WriteLine($"Score {game._scoreText.text}");
                    Touch("Flower" + i);
                }
            }
            Touch("StartingPoint");
            // Runs one-second frames until the end canvas shows, which the tests show happens when
            // the countdown passes zero or the score reaches ten.
            while (!game._endCanvas.activeSelf)
            {
                Time.Frame(1);
            }
            WriteLine($"Final score {game._finalScoreText.text}, win shown: {game._winText.activeSelf}");
            game._endCanvas.GetComponent<BeeGameUI>().backButton();
            // Back loaded the menu scene, so the old menu object is gone and must be found again.
            menu = Find<MainMenu>("MainMenu");
        }
        menu.exitButton();
    }
}
