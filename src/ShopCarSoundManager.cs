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
        // Runs every frame, so a new one-shot starts each frame for as long as sound is on.
        if (PlayerPrefs.GetInt("SOUND", 0) == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(ShopCarSound);
        }
    }
}
