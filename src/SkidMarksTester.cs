/*
 * Turns skid marks and two looping skid sounds on while the currentPoint of a hoMove lies in any
 * of eight inclusive ranges, and off otherwise. Update tests the ranges every frame. ShowSkidMarks
 * schedules the sounds, and OffSkidMarks cancels any that are still pending and silences both
 * sources.
 */
using UnityEngine;

public class SkidMarksTester : MonoBehaviour
{
    public GameObject TurningSkidMarks;
    public GameObject TurningSkidMarksSound;
    public GameObject TurningSkidMarksSound2;
    public hoMove CarHoMove;
    void Start()
    {
        // Starts hidden and silent until a range is reached.
        OffSkidMarks();
    }
    /// <summary>
    /// Each pair is an inclusive range of currentPoint values; left at 1000 and 1000, a range
    /// matches only the value 1000.
    /// </summary>
    public int Point1StartPos1 =1000;
    public int Point1StartPos2 =1000;

    public int Point2StartPos1 =1000;
    public int Point2StartPos2 =1000;

    public int Point3StartPos1 =1000;
    public int Point3StartPos2 =1000;

    public int Point4StartPos1 =1000;
    public int Point4StartPos2 =1000;

    public int Point5StartPos1 =1000;
    public int Point5StartPos2 = 1000;

    public int Point6StartPos1 =1000;
    public int Point6StartPos2 =1000;

    public int Point7StartPos1 =1000;
    public int Point7StartPos2 =1000;

    public int Point8StartPos1 =1000;
    public int Point8StartPos2 =1000;
    
    /// <summary>
    /// Every range leads to the same call, so their order does not matter. ShowSkidMarks runs on
    /// every frame inside a range, not only on entry.
    /// </summary>
    void Update()
    {
        if ((CarHoMove.currentPoint >= Point1StartPos1) && (CarHoMove.currentPoint <= Point1StartPos2))
        {
            ShowSkidMarks();
        }
        else if ((CarHoMove.currentPoint >= Point2StartPos1) && (CarHoMove.currentPoint <= Point2StartPos2))
        {
            ShowSkidMarks();
        }
        else if ((CarHoMove.currentPoint >= Point3StartPos1) && (CarHoMove.currentPoint <= Point3StartPos2))
        {
            ShowSkidMarks();
        }
        else if ((CarHoMove.currentPoint >= Point4StartPos1) && (CarHoMove.currentPoint <= Point4StartPos2))
        {
            ShowSkidMarks();
        }
        else if ((CarHoMove.currentPoint >= Point5StartPos1) && (CarHoMove.currentPoint <= Point5StartPos2))
        {
            ShowSkidMarks();
        }
        else if ((CarHoMove.currentPoint >= Point6StartPos1) && (CarHoMove.currentPoint <= Point6StartPos2))
        {
            ShowSkidMarks();
        }
        else if ((CarHoMove.currentPoint >= Point7StartPos1) && (CarHoMove.currentPoint <= Point7StartPos2))
        {
            ShowSkidMarks();
        }
        else if ((CarHoMove.currentPoint >= Point8StartPos1) && (CarHoMove.currentPoint <= Point8StartPos2))
        {
            ShowSkidMarks();
        }
        else
        {
            OffSkidMarks();
        }
    }

    void PlaySkidSound1()
    {
        // Looping is turned on here and off in OffSkidMarks before the object is hidden.
        TurningSkidMarksSound.GetComponent<AudioSource>().loop=true;
        TurningSkidMarksSound.SetActive(true);
    }
    void PlaySkidSound2()
    {
        TurningSkidMarksSound2.GetComponent<AudioSource>().loop = true;
        TurningSkidMarksSound2.SetActive(true);

    }
    void ShowSkidMarks()
    {
        TurningSkidMarks.SetActive(true);

        // Sounds play only with SOUND at 1 and IS_PAUSED at 0; the second starts half a second
        // after the first.
        if ((PlayerPrefs.GetInt("SOUND", 0) == 1) && (PlayerPrefs.GetInt("IS_PAUSED", 0) == 0))
        {
            Invoke("PlaySkidSound1", 0);
            Invoke("PlaySkidSound2", 0.5f);
        }
    }
    void OffSkidMarks()
    {
        TurningSkidMarks.SetActive(false);
        
        // Cancels every pending Invoke on this component, including any sound still scheduled by
        // ShowSkidMarks.
        CancelInvoke();
        TurningSkidMarksSound.GetComponent<AudioSource>().loop = false;
        TurningSkidMarksSound2.GetComponent<AudioSource>().loop = false;
        TurningSkidMarksSound.SetActive(false);
        TurningSkidMarksSound2.SetActive(false);
    }
}
