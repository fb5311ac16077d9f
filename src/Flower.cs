/*
 * Gives its point to the BeeGame on the GameManager object when a collider enters its trigger.
 */
using UnityEngine;

public class Flower : MonoBehaviour
{
    public int _pointToGive = 1;
    public AudioSource _flowerSound;

    private void Start()
    {
        _flowerSound = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider other)
    {
        Debug.Log("Im a flower :)");
        if (GameObject.Find("GameManager").GetComponent<BeeGame>().givePoint(_pointToGive))
        {
            // Zeroed points and a disabled collider stop a later entry from adding again, while a
            // refused flower stays live.
            _pointToGive = 0;
            GetComponent<Collider>().enabled = false;
            _flowerSound.Play();
            _flowerSound.time = 2.25f;
        }
    }
}
