/*
 * On start, flings the scroll panel leftward with an x velocity of -3000.
 */
using UnityEngine;
using UnityEngine.UI;

public class InappSceneFirstTimeAnim : MonoBehaviour {


	public ScrollRect PanelRect;
	
	// Use this for initialization
	void Start () 
	{
		PanelRect.velocity = new Vector2(-3000f, 0f);
	}

}
