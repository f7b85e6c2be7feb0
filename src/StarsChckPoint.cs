/*
 * Counts star and checkpoint pickups in PlayerPrefs when this object's trigger meets a tagged
 * collider. Start sets both counters to zero, so each scene load counts from zero. A star plays
 * the pickup sound, turns on its Animator and is destroyed two seconds later. A checkpoint plays
 * the same sound and is destroyed at the end of the frame.
 */
using UnityEngine;

public class StarsChckPoint : MonoBehaviour
{
    public AudioSource Source;
    public AudioClip PickUpSound;
    Vector3 GoUp;
    // Use this for initialization
    void Start()
    {
        
        PlayerPrefs.SetInt("Stars", 0);
        PlayerPrefs.SetInt("CheckPoints", 0);
        Source = gameObject.GetComponent<AudioSource>();
        GoUp.y = 10f;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Star")
        {
            PlayerPrefs.SetInt("Stars", PlayerPrefs.GetInt("Stars", 0) + 1);
            Source.PlayOneShot(PickUpSound, 1f);
			other.gameObject.GetComponent<Animator>().enabled = true;
            Destroy(other.gameObject,2f);
            print("Star Collect");
        }
        else if (other.gameObject.tag == "CheckPoint")
        {
            PlayerPrefs.SetInt("CheckPoints", PlayerPrefs.GetInt("CheckPoints", 0) + 1);
            Source.PlayOneShot(PickUpSound, 1f);
            Destroy(other.gameObject);
        }
    }

}
