/*
 * Each frame this sets engine volume from the sound, pause, tutorial and slow-effect preferences,
 * and maps hoMove speed linearly to pitch. DecreasePitch sets val to 1.1 and reschedules itself
 * after one of five delays between 3.5 and 5.5 seconds. play_engine_sound divides the pitch by val
 * and lowers val by 0.001 per frame, so each dip fades over about 100 frames.
 */
using UnityEngine;

public class PlayerCarSoundManager : MonoBehaviour {

	public AudioSource CarSound; 
	public AudioSource TruckSound; 

	
	public float val;

	public float MaxVolume=1f;
	
	public float CarMinSpeed=100;
	public float CarMaxSpeed=200;

	public float CarSoundMinPitch=0.5f;
	public float CarSoundMaxPitch=1.5f;

	void Start () 
	{
		CheckAndPlay ();
		Invoke ("DecreasePitch", 5f);
	}

	void DecreasePitch()
	{
		val = 1.1f;
		
		switch (Random.Range (1, 6)) {
		case 1:
			
			Invoke ("DecreasePitch", 5f);
			break;
		case 2:
			
			Invoke ("DecreasePitch", 4.5f);
			break;
		case 3:
			
			Invoke ("DecreasePitch", 4f);
			break;
		
		case 4:
			
			Invoke ("DecreasePitch", 5.5f);
			break;
		case 5:
			
			Invoke ("DecreasePitch", 3.5f);
			break;
		}
	}

	void LateUpdate () 
	{
		CheckAndPlay ();
		play_engine_sound ();
	}

	void play_engine_sound()
	{
		// Example with the default settings: speed 150 gives 0.5 + 1.0 × 0.5 = 1.0. Dividing by a
		// val of 1.1 gives about 0.91.
		CarSound.pitch=((CarSoundMinPitch+(CarSoundMaxPitch-CarSoundMinPitch)*((
		this.gameObject.GetComponent<hoMove>().speed-CarMinSpeed)/(CarMaxSpeed-CarMinSpeed)))/val)/1f; 
		if(val>1)
			val-=0.001f;
	}

	void CheckAndPlay()
	{
		if(PlayerPrefs.GetInt("SOUND",0)==1 && PlayerPrefs.GetInt("Showing_TUTORAIL",0)==1 && Time.timeScale ==0)
		{
			CarSound.volume=0f;
		}
		else if ((PlayerPrefs.GetInt("SOUND",0)==1 && PlayerPrefs.GetInt ("IS_PAUSED", 0) == 0))
		{
			if(PlayerPrefs.GetInt("SLOW_EFFECT",0)==0)
			{
				CarSound.volume= MaxVolume;
			}
			else if(PlayerPrefs.GetInt("SLOW_EFFECT",0)==1)
			{
				// The slow effect plays the engine at a third of MaxVolume.
				CarSound.volume= MaxVolume/3f;
			}
		}
		else
		{
			CarSound.volume=0f;
		}
	}
}
