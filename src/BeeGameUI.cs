using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Used by the game scene's end screen to return to the main menu.
/// </summary>
public class BeeGameUI : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void backButton()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
