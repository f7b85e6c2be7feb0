/*
 * Turns this object about its local X axis by TyreSpeed degrees each frame, so the spin rate
 * follows the frame rate. Awake sets CanRotate to true.
 */
using UnityEngine;

public class WheelRotatorShop : MonoBehaviour
{

    public bool CanRotate;
    public float TyreSpeed = 1;

    public void PlayTyreRotatingAnim()
    {
    }

    void Awake()
    {
        CanRot();
    }

    void Update()
    {
        transform.Rotate(TyreSpeed, 0, 0);
    }

    void CanRot()
    {
        CanRotate = true;
    }
    void CantRot()
    {
        CanRotate = false;
    }
}
