using UnityEngine;

public class ShopCarSoundManager : MonoBehaviour
{
    public AudioClip ShopCarSound;
    // Use this for initialization

    public void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Starts the clip again once the last one has ended, for as long as sound is on.
        if (PlayerPrefs.GetInt("SOUND", 0) == 1 && !GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().PlayOneShot(ShopCarSound);
        }
    }
}
