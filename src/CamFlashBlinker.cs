/*
 * Flickers this object's SpriteRenderer through two methods that schedule each other. OnRender
 * shows the sprite for 0.1 s, then OffRender hides it for a random time before showing it again.
 * The loop starts 0.1 s after Start and never stops on its own.
 */
using UnityEngine;

public class CamFlashBlinker : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("OnRender", 0.1f);
    }
	void OffRender()
	{
        // Requires a SpriteRenderer on this same object.
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        // Random.Range with int arguments excludes the upper bound, so all cases 1 to 10 can
        // occur. The hidden time is 0.25 s plus 0.25 s per case, from 0.5 s to 2.75 s; case 4
        // gives 1.25 s.
        switch (Random.Range(1, 11))
        {
            case 1:
                Invoke("OnRender", 0.5f); 
                break;
            case 2:
                Invoke("OnRender", 0.75f);
                break;
            case 3:
                Invoke("OnRender", 1f);
                break;
            case 4:
                Invoke("OnRender", 1.25f);
                break;
            case 5:
                Invoke("OnRender", 1.5f);
                break;
            case 6:
                Invoke("OnRender", 1.75f);
                break;
            case 7:
                Invoke("OnRender", 2f);
                break;
            case 8:
                Invoke("OnRender", 2.25f);
                break;
            case 9:
                Invoke("OnRender", 2.5f);
                break;
            case 10:
                Invoke("OnRender", 2.75f);
                break;


        }
    }
    void OnRender()
    {
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        // Every case waits the same 0.1 s, so this roll never changes how long the sprite stays
        // visible.
        switch (Random.Range(1, 11))
        {
            case 1:
                Invoke("OffRender", 0.1f);
                break;
            case 2:
                Invoke("OffRender", 0.1f);
                break;
            case 3:
                Invoke("OffRender", 0.1f);
                break;
            case 4:
                Invoke("OffRender", 0.1f);
                break;
            case 5:
                Invoke("OffRender", 0.1f);
                break;
            case 6:
                Invoke("OffRender", 0.1f);
                break;
            case 7:
                Invoke("OffRender", 0.1f);
                break;
            case 8:
                Invoke("OffRender", 0.1f);
                break;
            case 9:
                Invoke("OffRender", 0.1f);
                break;
            case 10:
                Invoke("OffRender", 0.1f);
                break;


        }
	}
}
