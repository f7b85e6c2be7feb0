/*
 * Hides its GameObject timer seconds after each enable. Disabling it sooner cancels the pending
 * call, so the next enable starts a fresh countdown.
 */
using UnityEngine;

public class SetFalseMe : MonoBehaviour
{
    public float timer = 3f;
    void OnEnable()
    {
        Invoke("SetFalse", timer);
    }
    void OnDisable()
    {
        CancelInvoke("SetFalse");
    }

    void Start()
    {

    }

    void Update()
    {

    }

    void SetFalse()
    {
        gameObject.SetActive(false);
    }
}
