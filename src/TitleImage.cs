/*
 * Alternates two title images. img2 starts hidden. After 2 s, switchImg runs every 0.5 s: it shows
 * img1 when i is true and img2 otherwise, then flips i.
 */
using UnityEngine;

public class TitleImage : MonoBehaviour {

    public GameObject img1,img2;
    public bool i = true;
	// Use this for initialization
	void Start () {

        img2.SetActive(false);
        InvokeRepeating("switchImg", 2f, .5f);
	}
	
	// Update is called once per frame
	void Update () {
      

	}
    void switchImg()
    {
        if (i)
        {
            Debug.Log("Img1 active");
            img2.SetActive(false);
            img1.SetActive(true);
            i = false;
        }
        else if (!i)
        {
            img1.SetActive(false);
            img2.SetActive(true);
            Debug.Log("Img2 Active");
            i = true;
        }
    }
}
