/*
 * Banks the carried amount into the score through BeeGame.emptyFullness when a collider enters its
 * trigger.
 */
using UnityEngine;

public class StartingPoint : MonoBehaviour
{
    public AudioSource _pointSound;

    private void Start()
    {
        _pointSound = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider other)
    {
        BeeGame _beeGame = GameObject.Find("GameManager").GetComponent<BeeGame>();

        // Entering while carrying nothing plays no sound and changes nothing.
        if (_beeGame._fullness != 0)
        {
            _beeGame.emptyFullness();
            Debug.Log("You have received your points! :D");
            _pointSound.Play();
            _pointSound.time = 1.75f;
        }
    }
}
