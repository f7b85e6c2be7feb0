/*
 * Runs the car shop screen. It steps through five cars with the arrow keys or the public handlers,
 * swapping backgrounds, stat panels and lock overlays, and animates a two-slot car display. It
 * also buys locked cars with the saved cash. Lasting state lives in PlayerPrefs: TOTAL_CASH, the
 * IS_CARn_LOCKED flags and OPPONENT_CAR. Start reads OPPONENT_CAR to reopen on the last chosen
 * car, and each ShowNav method writes it when the car shown is owned. The Nav_nObj flags and
 * RotVAlue hold the in-memory state, which the ShowNav methods set and the arrow handlers read to
 * pick the next car, while Update also polls a background scene load to show its percentage.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopManager : MonoBehaviour {

    private bool FirstTime = true;
    /// <summary>
    /// Static, so the value outlives this component and is shared by every instance across scene
    /// loads; only calAds changes it, from true to false.
    /// </summary>
    public static bool FIRSTTIME = true;
    /// <summary>
    /// The ShowNav methods and the purchase handler switch this on and PurchaseButton off when the
    /// car on screen is owned, and the reverse when it is locked.
    /// </summary>
    public GameObject NextButton;
    public GameObject PurchaseButton;
    /// <summary>
    /// Shown again each time a purchase fails for lack of cash.
    /// </summary>
    public GameObject InsuffCashImg;

    /// <summary>
    /// Rewritten every frame in Update from TOTAL_CASH.
    /// </summary>
    public Text CashTExt;


    /// <summary>
    /// Set by LoadLevelAsyn and polled in Update; null means no load is being tracked.
    /// </summary>
    AsyncOperation loading_obj;
    public Text LoadingText;
	public GameObject LoadingObjects;

    void OnCollisionEnter(Collision obj)
    {

    }

    /// <summary>
    /// Hides all four lock overlays; car 1 has none, so this is the state for car 1 and for any
    /// owned car.
    /// </summary>
    void ShowNoCarLockImage()
    {
        Car2LockImg.SetActive(false);
        Car3LockImg.SetActive(false);
        Car4LockImg.SetActive(false);
        Car5LockImg.SetActive(false);
        
    }
    /// <summary>
    /// Shows only car 2's overlay; the methods for cars 3 to 5 follow the same pattern, each
    /// leaving exactly one overlay visible.
    /// </summary>
    void ShowCar2LockImage()
    {
        Car2LockImg.SetActive(true);
        Car3LockImg.SetActive(false);
        Car4LockImg.SetActive(false);
        Car5LockImg.SetActive(false);

    }
    void ShowCar3LockImage()
    {
        Car2LockImg.SetActive(false);
        Car3LockImg.SetActive(true);
        Car4LockImg.SetActive(false);
        Car5LockImg.SetActive(false);

    }
    void ShowCar4LockImage()
    {
        Car2LockImg.SetActive(false);
        Car3LockImg.SetActive(false);
        Car4LockImg.SetActive(true);
        Car5LockImg.SetActive(false);

    }
    void ShowCar5LockImage()
    {
        Car2LockImg.SetActive(false);
        Car3LockImg.SetActive(false);
        Car4LockImg.SetActive(false);
        Car5LockImg.SetActive(true);

    }

    /// <summary>
    /// Background for each of the five cars; OnPurchaseButtonPressed tells which car is on screen
    /// by which of these is active in the hierarchy.
    /// </summary>
    public GameObject Nav1Bck;
    public GameObject Nav2Bck;
    public GameObject Nav3Bck;
    public GameObject Nav4Bck;
    public GameObject Nav5Bck;

    /// <summary>
    /// Stats panel for each car; each ShowNav method leaves exactly one of them active.
    /// </summary>
    public GameObject Car1Stats;
    public GameObject Car2Stats;
    public GameObject Car3Stats;
    public GameObject Car4Stats;
    public GameObject Car5Stats;

    public GameObject Car2LockImg;
    public GameObject Car3LockImg;
    public GameObject Car4LockImg;
    public GameObject Car5LockImg;
    
    /// <summary>
    /// Marks the selected car; each ShowNav method sets its own flag true and the other four false,
    /// and the arrow handlers test them in order 1 to 5.
    /// </summary>
    public bool Nav_1Obj;
    public bool Nav_2Obj;
    public bool Nav_3Obj;
    public bool Nav_4Obj;
    public bool Nav_5Obj;

    /// <summary>
    /// Slot 1 holds one model of every car, and slot 2 below holds another set; the CarNAtPm
    /// methods choose which model is visible in a slot.
    /// </summary>
    public GameObject point1Car1;
    public GameObject point1Car2;
    public GameObject point1Car3;
    public GameObject point1Car4;
    public GameObject point1Car5;


    public GameObject point2Car1;
    public GameObject point2Car2;
    public GameObject point2Car3;
    public GameObject point2Car4;
    public GameObject point2Car5;


    /// <summary>
    /// Hides every model in both slots.
    /// </summary>
    void AllCarsOff()
    {
    
        point1Car1.SetActive(false);
        point1Car2.SetActive(false);
        point1Car3.SetActive(false);
        point1Car4.SetActive(false);
        point1Car5.SetActive(false);

        point2Car1.SetActive(false);
        point2Car2.SetActive(false);
        point2Car3.SetActive(false);
        point2Car4.SetActive(false);
        point2Car5.SetActive(false);

    }
    /// <summary>
    /// Shows car 1 in slot 1 and hides the other slot-1 models, leaving slot 2 untouched; every
    /// CarNAtPm method works this way. They are called by name through Invoke, so renaming one
    /// breaks the delayed call without a compile error.
    /// </summary>
    void Car1AtP1()
    {
        point1Car1.SetActive(true);
        point1Car2.SetActive(false);
        point1Car3.SetActive(false);
        point1Car4.SetActive(false);
        point1Car5.SetActive(false);
    }
    void Car1AtP2()
    {
        point2Car1.SetActive(true);
        point2Car2.SetActive(false);
        point2Car3.SetActive(false);
        point2Car4.SetActive(false);
        point2Car5.SetActive(false);
    }
    void Car2AtP1()
    {
        point1Car1.SetActive(false);
        point1Car2.SetActive(true);
        point1Car3.SetActive(false);
        point1Car4.SetActive(false);
        point1Car5.SetActive(false);
    }
    void Car2AtP2()
    {
        point2Car1.SetActive(false);
        point2Car2.SetActive(true);
        point2Car3.SetActive(false);
        point2Car4.SetActive(false);
        point2Car5.SetActive(false);
    }
    void Car3AtP1()
    {
        point1Car1.SetActive(false);
        point1Car2.SetActive(false);
        point1Car3.SetActive(true);
        point1Car4.SetActive(false);
        point1Car5.SetActive(false);
    }
    void Car3AtP2()
    {
        point2Car1.SetActive(false);
        point2Car2.SetActive(false);
        point2Car3.SetActive(true);
        point2Car4.SetActive(false);
        point2Car5.SetActive(false);
    }
    void Car4AtP1()
    {
        point1Car1.SetActive(false);
        point1Car2.SetActive(false);
        point1Car3.SetActive(false);
        point1Car4.SetActive(true);
        point1Car5.SetActive(false);
    }
    void Car4AtP2()
    {
        point2Car1.SetActive(false);
        point2Car2.SetActive(false);
        point2Car3.SetActive(false);
        point2Car4.SetActive(true);
        point2Car5.SetActive(false);
    }
    void Car5AtP1()
    {
        point1Car1.SetActive(false);
        point1Car2.SetActive(false);
        point1Car3.SetActive(false);
        point1Car4.SetActive(false);
        point1Car5.SetActive(true);
    }
    void Car5AtP2()
    {
        point2Car1.SetActive(false);
        point2Car2.SetActive(false);
        point2Car3.SetActive(false);
        point2Car4.SetActive(false);
        point2Car5.SetActive(true);
    }
    /// <summary>
    /// Flips between 0 and 180 on each ShowNav call, choosing which rotation clip plays and which
    /// slot receives the newly shown car; it starts at 0.
    /// </summary>
    int RotVAlue = 0;

    void Start () {

        // Invoke delays here and in the ShowNav methods run on scaled time, so a zero time scale
        // left by an earlier scene would stop them from ever firing.
        Time.timeScale = 1;

        // With CAN_SHOW_ADS at 0, which is also the default when nothing is saved, calAds runs one
        // second later.
        if (PlayerPrefs.GetInt("CAN_SHOW_ADS", 0) == 0)
        {
            Invoke("calAds", 1f);

        }
        // Clears every overlay first; the ShowNav call below shows the right one if the chosen car
        // is still locked.
        ShowNoCarLockImage();
       
        RotateTyreees();

        // Reopens on the saved OPPONENT_CAR. Both 0 (nothing saved) and 1 open on car 1, and a
        // value outside 0 to 5 calls no ShowNav method, so no Nav flag is set and EnableNavigation
        // is never scheduled from here.
        if (PlayerPrefs.GetInt("OPPONENT_CAR", 0) == 0)
        {
            ShowNav1Objects();
        }
        else if (PlayerPrefs.GetInt("OPPONENT_CAR", 0) == 1)
        {


            ShowNav1Objects();
        }
        else if (PlayerPrefs.GetInt("OPPONENT_CAR", 0) == 2)
        {

            ShowNav2Objects();
        }
        else if (PlayerPrefs.GetInt("OPPONENT_CAR", 0) == 3)
        {

            ShowNav3Objects();
        }
        else if (PlayerPrefs.GetInt("OPPONENT_CAR", 0) == 4)
        {

            ShowNav4Objects();
        }
        else if (PlayerPrefs.GetInt("OPPONENT_CAR", 0) == 5)
        {

            ShowNav5Objects();
        }

       
    }
    /// <summary>
    /// Only clears the static FIRSTTIME flag, so it stays true until the first time this runs in
    /// the process.
    /// </summary>
    void calAds()
    {
        if (ShopManager.FIRSTTIME)
        {
            ShopManager.FIRSTTIME = false;
        }
    }

    void Update()
    {
        // Cash is re-read every frame, so a purchase shows in the label on the next frame without
        // an explicit refresh.
        CashTExt.text = "" + PlayerPrefs.GetInt("TOTAL_CASH", 0);

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape goes back to the menu through a blocking load, not through LoadLevelAsyn.
            LoadMenu();
       
        }
        // Right wins when both arrows go down in the same frame.
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            OnRightKeyPressed();
        }
        else if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            OnLeftKeyPressed();
        }

        // Progress is shown as a truncated percentage: 0.456 gives 45%. Once the operation reports
        // done, the reference is dropped and polling stops.
        if (loading_obj != null)
		{
			if (! loading_obj.isDone)
			{
				
				LoadingText.text = "" + (int)(loading_obj.progress * 100) + "%";
			}
			else
			{
				loading_obj = null;
			}

		}
    }

    /// <summary>
    /// One rotator per wheel of each model in both slots. RotateTyreees calls every one it lists
    /// directly, so each of those must be assigned in the scene.
    /// </summary>
    public WheelRotatorShop CAR1p1Wheel1;
    public WheelRotatorShop CAR1p1Wheel2;
    public WheelRotatorShop CAR1p1Wheel3;
    public WheelRotatorShop CAR1p1Wheel4;

    public WheelRotatorShop CAR2p1Wheel1;
    public WheelRotatorShop CAR2p1Wheel2;
    public WheelRotatorShop CAR2p1Wheel3;
    public WheelRotatorShop CAR2p1Wheel4;

    public WheelRotatorShop CAR3p1Wheel1;
    public WheelRotatorShop CAR3p1Wheel2;
    public WheelRotatorShop CAR3p1Wheel3;

    public WheelRotatorShop CAR4p1Wheel1;
    public WheelRotatorShop CAR4p1Wheel2;
    public WheelRotatorShop CAR4p1Wheel3;
    public WheelRotatorShop CAR4p1Wheel4;

    public WheelRotatorShop CAR5p1Wheel1;
    public WheelRotatorShop CAR5p1Wheel2;
    public WheelRotatorShop CAR5p1Wheel3;
    public WheelRotatorShop CAR5p1Wheel4;

    //For 2nd

    public WheelRotatorShop CAR1p2Wheel1;
    public WheelRotatorShop CAR1p2Wheel2;
    public WheelRotatorShop CAR1p2Wheel3;
    public WheelRotatorShop CAR1p2Wheel4;
   

    public WheelRotatorShop CAR2p2Wheel1;
    public WheelRotatorShop CAR2p2Wheel2;
    public WheelRotatorShop CAR2p2Wheel3;
    public WheelRotatorShop CAR2p2Wheel4;

    public WheelRotatorShop CAR3p2Wheel1;
    public WheelRotatorShop CAR3p2Wheel2;
    public WheelRotatorShop CAR3p2Wheel3;
  

    public WheelRotatorShop CAR4p2Wheel1;
    public WheelRotatorShop CAR4p2Wheel2;
    public WheelRotatorShop CAR4p2Wheel3;
    public WheelRotatorShop CAR4p2Wheel4;

    public WheelRotatorShop CAR5p2Wheel1;
    public WheelRotatorShop CAR5p2Wheel2;
    public WheelRotatorShop CAR5p2Wheel3;
    public WheelRotatorShop CAR5p2Wheel4;


    /// <summary>
    /// Restarts the wheel animation on every listed rotator in both slots, hidden models included.
    /// It runs from Start and after each arrow navigation.
    /// </summary>
    public void RotateTyreees()
    {

        CAR1p1Wheel1.PlayTyreRotatingAnim();
        CAR1p1Wheel2.PlayTyreRotatingAnim();
        CAR1p1Wheel3.PlayTyreRotatingAnim();
        CAR1p1Wheel4.PlayTyreRotatingAnim();

        CAR2p1Wheel1.PlayTyreRotatingAnim();
        CAR2p1Wheel2.PlayTyreRotatingAnim();
        CAR2p1Wheel3.PlayTyreRotatingAnim();
        CAR2p1Wheel4.PlayTyreRotatingAnim();

        CAR3p1Wheel1.PlayTyreRotatingAnim();
        CAR3p1Wheel2.PlayTyreRotatingAnim();
        CAR3p1Wheel3.PlayTyreRotatingAnim();

        CAR4p1Wheel1.PlayTyreRotatingAnim();
        CAR4p1Wheel2.PlayTyreRotatingAnim();
        CAR4p1Wheel3.PlayTyreRotatingAnim();
        CAR4p1Wheel4.PlayTyreRotatingAnim();

        CAR5p1Wheel1.PlayTyreRotatingAnim();
        CAR5p1Wheel2.PlayTyreRotatingAnim();
        CAR5p1Wheel3.PlayTyreRotatingAnim();
        CAR5p1Wheel4.PlayTyreRotatingAnim();

        //For 2nd one

        CAR1p2Wheel1.PlayTyreRotatingAnim();
        CAR1p2Wheel2.PlayTyreRotatingAnim();
        CAR1p2Wheel3.PlayTyreRotatingAnim();

        CAR2p2Wheel1.PlayTyreRotatingAnim();
        CAR2p2Wheel2.PlayTyreRotatingAnim();
        CAR2p2Wheel3.PlayTyreRotatingAnim();
        CAR2p2Wheel4.PlayTyreRotatingAnim();

        CAR3p2Wheel1.PlayTyreRotatingAnim();
        CAR3p2Wheel2.PlayTyreRotatingAnim();
        CAR3p2Wheel3.PlayTyreRotatingAnim();

        CAR4p2Wheel1.PlayTyreRotatingAnim();
        CAR4p2Wheel2.PlayTyreRotatingAnim();
        CAR4p2Wheel3.PlayTyreRotatingAnim();
        CAR4p2Wheel4.PlayTyreRotatingAnim();

        CAR5p2Wheel1.PlayTyreRotatingAnim();
        CAR5p2Wheel2.PlayTyreRotatingAnim();
        CAR5p2Wheel3.PlayTyreRotatingAnim();
        CAR5p2Wheel4.PlayTyreRotatingAnim();
       

    }

    /// <summary>
    /// Gate for arrow navigation. It starts false, each ShowNav call clears it, and
    /// EnableNavigation sets it again two seconds later, so arrow presses are ignored until two
    /// seconds after the last car change.
    /// </summary>
    public bool CanNavigate = false;
    /// <summary>
    /// Steps forward 1→2→3→4→5 and wraps from 5 to 1, reading the current car from the Nav flags.
    /// If no flag is set, no car changes but the tyres still restart.
    /// </summary>
    public void OnRightKeyPressed()
    {
        if (CanNavigate)
        {
            if (Nav_1Obj)
            {
                ShowNav2Objects();
               
            }
            else if (Nav_2Obj)
            {
                ShowNav3Objects();
               
            }
            else if (Nav_3Obj)
            {
                ShowNav4Objects();
                
            }
            else if (Nav_4Obj)
            {
                ShowNav5Objects();
                
            }
            else if (Nav_5Obj)
            {
                ShowNav1Objects();
              
            }
            RotateTyreees();
        }
    }
    /// <summary>
    /// Mirror of the right-key handler: car 1 wraps to 5, and any other car steps down by one.
    /// </summary>
    public void OnLeftKeyPressed()
    {
        if (CanNavigate)
        {
            if (Nav_1Obj)
            {
                ShowNav5Objects();
                
            }
            else if (Nav_2Obj)
            {
                ShowNav1Objects();
              
            }
            else if (Nav_3Obj)
            {
                ShowNav2Objects();
               
            }
            else if (Nav_4Obj)
            {
                ShowNav3Objects();
                
            }
            else if (Nav_5Obj)
            {
                ShowNav4Objects();
               
            }
            RotateTyreees();
        }
    }

    /// <summary>
    /// Called by name through Invoke from every ShowNav method.
    /// </summary>
    void EnableNavigation()
    {
        CanNavigate = true;
    }
    /// <summary>
    /// Selects car 1, which has no lock check: it always hides the overlays, shows Next and saves
    /// OPPONENT_CAR as 1.
    /// </summary>
    void ShowNav1Objects()
    {
        Nav_1Obj = true;
        Nav_2Obj = false;
        Nav_3Obj = false;
        Nav_4Obj = false;
        Nav_5Obj = false;

        Nav1Bck.SetActive(true);
        Nav2Bck.SetActive(false);
        Nav3Bck.SetActive(false);
        Nav4Bck.SetActive(false);
        Nav5Bck.SetActive(false);


        Car1Stats.SetActive(true);
        Car2Stats.SetActive(false);
        Car3Stats.SetActive(false);
        Car4Stats.SetActive(false);
        Car5Stats.SetActive(false);

        // Locks navigation while the rotation plays.
        CanNavigate = false;
        Invoke("EnableNavigation", 2);

        // With RotVAlue 0, CarRotating plays, RotVAlue becomes 180, car 1 appears in slot 2 after
        // 0.05 s and car 2 in slot 1 after 0.5 s; at 180 the other clip plays and the slots swap.
        // The later call always fills the other slot with the next car in the 1→5 cycle, whichever
        // arrow was pressed.
        if (RotVAlue == 180)
        {
            GetComponent<Animation>().CrossFade("CarRotating2", 0.01f);
            RotVAlue = 0;

            Invoke("Car1AtP1", 0.05f);
            Invoke("Car2AtP2", 0.5f);
        }
        else if (RotVAlue == 0)
        {
            GetComponent<Animation>().CrossFade("CarRotating", 0.01f);
            RotVAlue = 180;

            Invoke("Car1AtP2", 0.05f);
            Invoke("Car2AtP1", 0.5f);
        }


        ShowNoCarLockImage();

        NextButton.SetActive(true);
        PurchaseButton.SetActive(false);
        PlayerPrefs.SetInt("OPPONENT_CAR", 1);
    }

    void ShowNav2Objects()
    {
        Nav_1Obj = false;
        Nav_2Obj = true;
        Nav_3Obj = false;
        Nav_4Obj = false;
        Nav_5Obj = false;

        Nav1Bck.SetActive(false);
        Nav2Bck.SetActive(true);
        Nav3Bck.SetActive(false);
        Nav4Bck.SetActive(false);
        Nav5Bck.SetActive(false);

        Car1Stats.SetActive(false);
        Car2Stats.SetActive(true);
        Car3Stats.SetActive(false);
        Car4Stats.SetActive(false);
        Car5Stats.SetActive(false);

        CanNavigate = false;
        Invoke("EnableNavigation", 2);

        if (RotVAlue == 180)
        {
            GetComponent<Animation>().CrossFade("CarRotating2", 0.01f);
            RotVAlue = 0;

            Invoke("Car2AtP1", 0.05f);
            Invoke("Car3AtP2", 0.5f);
        }
        else if (RotVAlue == 0)
        {
            GetComponent<Animation>().CrossFade("CarRotating", 0.01f);
            RotVAlue = 180;

            Invoke("Car2AtP2", 0.05f);
            Invoke("Car3AtP1", 0.5f);
        }

        // IS_CAR2_LOCKED stays 0 until OnPurchaseButtonPressed writes 1 for this car. At 0 the
        // lock overlay and Purchase appear and OPPONENT_CAR keeps its previous value; at 1 Next
        // appears and car 2 becomes the saved choice. Any other stored value leaves buttons and
        // overlays as they were.
        if (PlayerPrefs.GetInt("IS_CAR2_LOCKED", 0) == 0)
        {
            NextButton.SetActive(false);
            PurchaseButton.SetActive(true);
            ShowCar2LockImage();
        }
        else if (PlayerPrefs.GetInt("IS_CAR2_LOCKED", 0) == 1)
        {
            NextButton.SetActive(true);
            PurchaseButton.SetActive(false);
            ShowNoCarLockImage();
            PlayerPrefs.SetInt("OPPONENT_CAR", 2);
        }
    }
    void ShowNav3Objects()
    {
        Nav_1Obj = false;
        Nav_2Obj = false;
        Nav_3Obj = true;
        Nav_4Obj = false;
        Nav_5Obj = false;

        Nav1Bck.SetActive(false);
        Nav2Bck.SetActive(false);
        Nav3Bck.SetActive(true);
        Nav4Bck.SetActive(false);
        Nav5Bck.SetActive(false);

        Car1Stats.SetActive(false);
        Car2Stats.SetActive(false);
        Car3Stats.SetActive(true);
        Car4Stats.SetActive(false);
        Car5Stats.SetActive(false);

        CanNavigate = false;
        Invoke("EnableNavigation", 2);

        // The test is written 0-first here, but the outcome matches the other ShowNav methods: at
        // 0, CarRotating plays and car 3 goes to slot 2, with car 4 in slot 1.
        if (RotVAlue == 0)
        {
            GetComponent<Animation>().CrossFade("CarRotating", 0.01f);
            RotVAlue = 180;

            Invoke("Car3AtP2", 0.05f);
            Invoke("Car4AtP1", 0.5f);
        }
        else if (RotVAlue == 180)
        {
            GetComponent<Animation>().CrossFade("CarRotating2", 0.01f);
            RotVAlue = 0;

            Invoke("Car3AtP1", 0.05f);
            Invoke("Car4AtP2", 0.5f);
        }

        // Same lock rule as car 2, with IS_CAR3_LOCKED and OPPONENT_CAR 3.
        if (PlayerPrefs.GetInt("IS_CAR3_LOCKED", 0) == 0)
        {
            NextButton.SetActive(false);
            PurchaseButton.SetActive(true);
            ShowCar3LockImage();
        }
        else if (PlayerPrefs.GetInt("IS_CAR3_LOCKED", 0) == 1)
        {
            NextButton.SetActive(true);
            PurchaseButton.SetActive(false);
            ShowNoCarLockImage();

            PlayerPrefs.SetInt("OPPONENT_CAR", 3);
        }
    }
    void ShowNav4Objects()
    {
        Nav_1Obj = false;
        Nav_2Obj = false;
        Nav_3Obj = false;
        Nav_4Obj = true;
        Nav_5Obj = false;

        Nav1Bck.SetActive(false);
        Nav2Bck.SetActive(false);
        Nav3Bck.SetActive(false);
        Nav4Bck.SetActive(true);
        Nav5Bck.SetActive(false);

        Car1Stats.SetActive(false);
        Car2Stats.SetActive(false);
        Car3Stats.SetActive(false);
        Car4Stats.SetActive(true);
        Car5Stats.SetActive(false);

        CanNavigate = false;
        Invoke("EnableNavigation", 2);

        if (RotVAlue == 180)
        {
            GetComponent<Animation>().CrossFade("CarRotating2", 0.01f);
            RotVAlue = 0;

            Invoke("Car4AtP1", 0.05f);
            Invoke("Car5AtP2", 0.5f);
        }
        else if (RotVAlue == 0)
        {
            GetComponent<Animation>().CrossFade("CarRotating", 0.01f);
            RotVAlue = 180;

            Invoke("Car4AtP2", 0.05f);
            Invoke("Car5AtP1", 0.5f);
        }

        // Same lock rule, with IS_CAR4_LOCKED and OPPONENT_CAR 4.
        if (PlayerPrefs.GetInt("IS_CAR4_LOCKED", 0) == 0)
        {
            NextButton.SetActive(false);
            PurchaseButton.SetActive(true);
            ShowCar4LockImage();

        }
        else if (PlayerPrefs.GetInt("IS_CAR4_LOCKED", 0) == 1)
        {
            NextButton.SetActive(true);
            PurchaseButton.SetActive(false);
            ShowNoCarLockImage();

            PlayerPrefs.SetInt("OPPONENT_CAR", 4);
        }
    }
    void ShowNav5Objects()
    {
        Nav_1Obj = false;
        Nav_2Obj = false;
        Nav_3Obj = false;
        Nav_4Obj = false;
        Nav_5Obj = true;

        Nav1Bck.SetActive(false);
        Nav2Bck.SetActive(false);
        Nav3Bck.SetActive(false);
        Nav4Bck.SetActive(false);
        Nav5Bck.SetActive(true);

        Car1Stats.SetActive(false);
        Car2Stats.SetActive(false);
        Car3Stats.SetActive(false);
        Car4Stats.SetActive(false);
        Car5Stats.SetActive(true);

        CanNavigate = false;
        Invoke("EnableNavigation", 2);

        if (RotVAlue == 0)
        {
            GetComponent<Animation>().CrossFade("CarRotating", 0.01f);
            RotVAlue = 180;

            // The partner placed in the other slot is car 1, closing the cycle.
            Invoke("Car5AtP2", 0.05f);
            Invoke("Car1AtP1", 0.5f);
        }
        else if (RotVAlue == 180)
        {
            GetComponent<Animation>().CrossFade("CarRotating2", 0.01f);
            RotVAlue = 0;

            Invoke("Car5AtP1", 0.05f);
            Invoke("Car1AtP2", 0.5f);
        }

        // Same lock rule, with IS_CAR5_LOCKED and OPPONENT_CAR 5.
        if (PlayerPrefs.GetInt("IS_CAR5_LOCKED", 0) == 0)
        {
            NextButton.SetActive(false);
            PurchaseButton.SetActive(true);
            ShowCar5LockImage();
        }
        else if (PlayerPrefs.GetInt("IS_CAR5_LOCKED", 0) == 1)
        {
            NextButton.SetActive(true);
            PurchaseButton.SetActive(false);
            ShowNoCarLockImage();
            PlayerPrefs.SetInt("OPPONENT_CAR", 5);
        }
    }


    /// <summary>
    /// Buys the car on screen, found as the first active background from 2 to 5; on car 1 nothing
    /// happens. Prices are 20000, 50000, 100000 and 175000 for cars 2 to 5. With 60000 cash on car
    /// 3, 60000 &gt;= 50000 passes, 10000 is saved back, IS_CAR3_LOCKED becomes 1 and car 3 becomes
    /// OPPONENT_CAR. Cash exactly equal to the price is enough and leaves 0.
    /// </summary>
    public void OnPurchaseButtonPressed()
    {
      if(Nav2Bck.activeInHierarchy)
      {
          if ((PlayerPrefs.GetInt("TOTAL_CASH", 0) >= 20000))
          {

              PlayerPrefs.SetInt("TOTAL_CASH", (PlayerPrefs.GetInt("TOTAL_CASH", 0) - 20000));

              NextButton.SetActive(true);
              PurchaseButton.SetActive(false);
              ShowNoCarLockImage();
              PlayerPrefs.SetInt("IS_CAR2_LOCKED", 1);
              PlayerPrefs.SetInt("OPPONENT_CAR", 2);
          }
          else
          {
              print("Can't Purchase2!!");
              // Turning it off before on gives the message a fresh enable on every failed press,
              // even if it is still visible from the last one.
              InsuffCashImg.SetActive(false);
              InsuffCashImg.SetActive(true);
          }
      }
      else if (Nav3Bck.activeInHierarchy)
      {
          if ((PlayerPrefs.GetInt("TOTAL_CASH", 0) >= 50000))
          {

              PlayerPrefs.SetInt("TOTAL_CASH", (PlayerPrefs.GetInt("TOTAL_CASH", 0) - 50000));

              NextButton.SetActive(true);
              PurchaseButton.SetActive(false);
              ShowNoCarLockImage();
              PlayerPrefs.SetInt("IS_CAR3_LOCKED", 1);
              PlayerPrefs.SetInt("OPPONENT_CAR", 3);
          }
          else
          {
              print("Can't Purchase3!!");
              InsuffCashImg.SetActive(false);
              InsuffCashImg.SetActive(true);
          }
      }
      else if (Nav4Bck.activeInHierarchy)
      {
          if ((PlayerPrefs.GetInt("TOTAL_CASH", 0) >= 100000))
          {

              PlayerPrefs.SetInt("TOTAL_CASH", (PlayerPrefs.GetInt("TOTAL_CASH", 0) - 100000));

              NextButton.SetActive(true);
              PurchaseButton.SetActive(false);
              ShowNoCarLockImage();
              PlayerPrefs.SetInt("IS_CAR4_LOCKED", 1);
              PlayerPrefs.SetInt("OPPONENT_CAR", 4);
          }
          else
          {
              print("Can't Purchase4!!");
              InsuffCashImg.SetActive(false);
              InsuffCashImg.SetActive(true);
          }
      }
      else if (Nav5Bck.activeInHierarchy)
      {
          if ((PlayerPrefs.GetInt("TOTAL_CASH", 0) >= 175000))
          {

              PlayerPrefs.SetInt("TOTAL_CASH", (PlayerPrefs.GetInt("TOTAL_CASH", 0) - 175000));

              NextButton.SetActive(true);
              PurchaseButton.SetActive(false);
              ShowNoCarLockImage();
              PlayerPrefs.SetInt("IS_CAR5_LOCKED", 1);
              PlayerPrefs.SetInt("OPPONENT_CAR", 5);
          }
          else
          {
              print("Can't Purchase5!!");
              InsuffCashImg.SetActive(false);
              InsuffCashImg.SetActive(true);
          }
      }
    }

 
	/// <summary>
	/// Starts loading the named scene in the background, keeps the operation for Update to report
	/// progress, and turns on the loading display.
	/// </summary>
	public void LoadLevelAsyn(string name)
	{
		
        
		loading_obj = Application.LoadLevelAsync(name); 
		
		
	  	LoadingObjects.active = true;
        
	}

    /// <summary>
    /// Blocking load of the menu scene, used by the Escape key.
    /// </summary>
    public void LoadMenu()
    {
        Application.LoadLevel("DummyMenu");
    }

	/// <summary>
	/// This wrapper and the two below pass a fixed scene name to LoadLevelAsyn.
	/// </summary>
	public void LoadShopScene()
	{
		LoadLevelAsyn("Shop");
	}
	public void LoadLevelSelectionScene()
	{
        LoadLevelAsyn("LevelSelectionScene");
	}
	public void LoadInAppSceneScene()
	{
		LoadLevelAsyn("BundleInAppScene");
	}
}
