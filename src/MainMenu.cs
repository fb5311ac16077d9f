using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public GameObject _helpPanel;
    public GameObject _menuPanel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Quitting has no effect in the editor.
    /// </summary>
    public void exitButton()
    {
        Application.Quit();
    }

    public void startButton()
    {
        Debug.Log("Loading");
        SceneManager.LoadScene("BeeGame");
    }

    /// <summary>
    /// Help and menu panels swap, so exactly one is shown at a time.
    /// </summary>
    public void helpButton()
    {
        _menuPanel.SetActive(false);
        _helpPanel.SetActive(true);
    }

    public void backButton()
    {
        _helpPanel.SetActive(false);
        _menuPanel.SetActive(true);
    }
}
