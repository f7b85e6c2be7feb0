using UnityEngine;
using UnityEngine.UI;
public class MenuCars : MonoBehaviour
{
    public GameObject Cars;
    
    // Start is called before the first frame update
    void Start()
    {
        // Cars turn on at 1s, 6s, 11s and off at 5s, 10s, 15s, so they stay visible 4s and hidden
        // 1s per cycle.
        InvokeRepeating("MenuCarOn", 1f, 5f); //1s delay, repeat every 5s
        InvokeRepeating("MenuCarOff", 5f, 5f); //5s delay, repeat every 5s
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Invoked by name via InvokeRepeating; renaming breaks the timer silently.
    /// </summary>
    public void MenuCarOn()
    {
        Cars.SetActive(true);
    }
    public void MenuCarOff()
    {
        Cars.SetActive(false);
    }
}
