/*
 * Each enable flings the panel the other way: temp 1 scrolls left and becomes 2, temp 2 scrolls
 * right and becomes 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class InappGamePlayScene : MonoBehaviour {

	public ScrollRect PanelRect;
	
	public int temp=1;

	void OnEnable () 
	{
		if(temp==1)
		{
			PanelRect.velocity = new Vector2(-3000f, 0f);
			temp=2;
		}
		else if(temp==2)
		{
			PanelRect.velocity = new Vector2(3000f, 0f);
			temp=1;
		}
	}
}
