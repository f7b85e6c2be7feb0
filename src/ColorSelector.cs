/*
 * Puts the Color1 material on MyCar's MeshRenderer when the scene starts, so the car always opens
 * in that colour.
 */
using UnityEngine;

public class ColorSelector : MonoBehaviour {
    public GameObject MyCar;
    public Material Color1;
    public Material Color2;
    public Material Color3;
    public Material Color4;
	// Use this for initialization
	void Start () {
        MyCar.GetComponent<MeshRenderer>().material = Color1;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
