/*
 * Runs one timed round. Update counts down from _maxTime by time since level load and ends the
 * round as a loss at zero. givePoint adds to a carried amount capped at _maxFullness, and
 * emptyFullness banks that amount into the score, ending the round as a win once the score reaches
 * 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeeGame : MonoBehaviour
{
    public Text _timeText;
    public Text _scoreText;
    public Text _fullnessText;

    public int _maxFullness = 3;
    public int _score;
    public int _fullness;

    public float _maxTime = 40;

    public GameObject _endCanvas;
    public Text _finalScoreText;
    public GameObject _winText;

    public Material[] _skyboxes;

    private void Awake()
    {
        int _selectedSkybox = Random.Range(0, _skyboxes.Length);
        RenderSettings.skybox = _skyboxes[_selectedSkybox];
    }
    
    private void Start()
    {
        // gameEnded leaves timeScale at 0, and the value is global, so a reloaded round needs it
        // set back to 1.
        Time.timeScale = 1;
    }

    void Update()
    {
        if (_maxTime - Time.timeSinceLevelLoad > 0)
        {
            _timeText.text = (_maxTime - Time.timeSinceLevelLoad).ToString("F0"); //Rounds to 0 decimal points
        }
        else
        {
            //Game over
            gameEnded(false);
        }
    }

    public void gameEnded(bool won)
    {
        _endCanvas.SetActive(true);
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        _finalScoreText.text = _score.ToString();

        if (won)
        {
            //Win
            _winText.SetActive(true);
        }

        Time.timeScale = 0;
    }

    public bool givePoint(int _point)
    {
        // With _maxFullness 3 and _fullness 2, a point of 2 is refused and nothing changes.
        if (_fullness + _point > _maxFullness)
        {
            return false;
        }
        else
        {
            _fullness += _point;
            _fullnessText.text = _fullness.ToString() + " / " + _maxFullness.ToString();
            return true;
        }
    }

    public void emptyFullness()
    {
        _score += _fullness;
        _fullness = 0;

        _scoreText.text = _score.ToString();
        _fullnessText.text = _fullness.ToString() + " / " + _maxFullness.ToString();

        if (_score >= 10)
        {
            gameEnded(true);
        }
    }
}
