/*
 * Runs the car selection screen. Eight display objects in cars stand for four cars, two per car,
 * and the next and previous handlers step between them by activating one entry, its stats panel,
 * and either Next or Purchase with a lock image. Ownership flags, the cash balance and the chosen
 * car all live in PlayerPrefs, which every handler reads and writes. Update polls keys, redraws
 * the balance and reacts once when car 2's flag becomes 1. The handlers find the current car only
 * from which cars entry is active, so exactly one must be active before any of them runs.
 */
using UnityEngine;
using UnityEngine.UI;
public class CarShop: MonoBehaviour
{
	/// <summary>
	/// Prompt object shown by WatchVideo about two seconds after a locked car 2 comes into view. It
	/// is hidden whenever an owned car is shown.
	/// </summary>
	public GameObject getFree;
	/// <summary>
	/// Redrawn every frame from TOTAL_CASH, so purchases show up on the next frame.
	/// </summary>
	public Text CashTExt;
	/// <summary>
	/// Shown when a purchase finds too little cash. It is hidden again by a successful purchase or
	/// by Car2Unlock.
	/// </summary>
	public GameObject InsuffCashImg;
	/// <summary>
	/// Needs at least eight entries, because every branch touches indices 0 to 7. Indices 0 and 5
	/// show car 1, 1 and 6 show car 2, 2 and 7 show car 3, and 3 and 4 show car 4. Next always
	/// lands on 0 to 3 and Previous always lands on 4 to 7, so each car has one entry for each
	/// direction.
	/// </summary>
	public GameObject[] cars;
	private int counter;
	/// <summary>
	/// Only one of these stats panels is active at a time, and it matches the car of the active
	/// cars entry.
	/// </summary>
	public GameObject car1Stats,car2Stats,car3Stats,car4Stats;
	/// <summary>
	/// There is no lock image for car 1, which is always available.
	/// </summary>
	public GameObject Car2LockImg,Car3LockImg,Car4LockImg;
	/// <summary>
	/// These are kept mutually exclusive. Next appears for a usable car, and Purchase appears for a
	/// locked one.
	/// </summary>
	public GameObject NextBtn, PurchaseButton;
	/// <summary>
	/// Makes the IS_CAR2_LOCKED check in Update fire Car2Unlock only once per scene load. It is set
	/// even if Car2Unlock changed nothing because car 2 was not on screen.
	/// </summary>
	private bool Once;

	// Use this for initialization
	void Start ()
	{
		// Each scene load resets the chosen car to 1 and overwrites the stored cash balance with
		// this fixed amount, replacing whatever TOTAL_CASH held before.
		PlayerPrefs.SetInt ("OPPONENT_CAR", 1);
		PlayerPrefs.SetInt ("TOTAL_CASH", 99997562);

		// Starts with the free-unlock prompt hidden until a locked car 2 schedules WatchVideo.
		getFree.SetActive (false);
	}

	void Update ()
	{
		// A stored 1 means car 2 is usable. If the flag is already 1 on the first frame, or is set
		// to 1 elsewhere later, Car2Unlock runs once to clear the lock UI, but only when a car 2
		// entry is on screen at that moment.
		if (PlayerPrefs.GetInt ("IS_CAR2_LOCKED", 0) == 1 && !Once) {
			Car2Unlock();
			Once = true;
		}
		// Escape is held-key polling, so the scene load is requested on every frame the key is
		// down.
		if (Input.GetKey (KeyCode.Escape))
			Application.LoadLevel ("DummyMenu");

		// A missing key shows 0.
		CashTExt.text = string.Empty + PlayerPrefs.GetInt ("TOTAL_CASH", 0);
		// The arrow keys use GetKeyDown, so holding one steps a single car, just like a button
		// press.
		if (Input.GetKeyDown (KeyCode.RightArrow)) {
			NextCarButton ();
		}
		if (Input.GetKeyDown (KeyCode.LeftArrow)) {
			PreviousCarButton ();
		}
	}

	/// <summary>
	/// Steps forward in the order car 1, 2, 3, 4 and back to 1. The first active entry in index
	/// order decides the branch, and nothing happens if no entry is active. OPPONENT_CAR is written
	/// only when the car landed on is usable, so on a locked car the previous choice stays stored.
	/// </summary>
	public void NextCarButton ()
	{
		CancelInvoke ("WatchVideo");
		// From entry 0 (car 1), this moves to entry 1 (car 2).
		if (cars [0].activeInHierarchy) 
		{
			cars [0].SetActive (false);
			cars [1].SetActive (true);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (false);

			car1Stats.SetActive (false);
			car2Stats.SetActive (true);
			car3Stats.SetActive (false);
			car4Stats.SetActive (false);
			// A flag of 1 means the car is usable. The lock images are hidden, Next is offered and
			// the car becomes the stored choice.
			if (PlayerPrefs.GetInt ("IS_CAR2_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 2);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR2_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (true);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);				
				Invoke ("WatchVideo", 2f);
			}
		} 
		else if (cars [1].activeInHierarchy) 
		{
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (true);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (false);
			
			car1Stats.SetActive (false);
			car2Stats.SetActive (false);
			car3Stats.SetActive (true);
			car4Stats.SetActive (false);
			if (PlayerPrefs.GetInt ("IS_CAR3_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 3);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR3_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (true);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);
				getFree.SetActive (false);
			}
		} 
		else if (cars [2].activeInHierarchy) 
		{
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (true);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (false);
			
			car1Stats.SetActive (false);
			car2Stats.SetActive (false);
			car3Stats.SetActive (false);
			car4Stats.SetActive (true);
			if (PlayerPrefs.GetInt ("IS_CAR4_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 4);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR4_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (true);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);
				getFree.SetActive (false);
			}
		} 
		else if (cars [3].activeInHierarchy)
		{
				cars [0].SetActive (true);
				cars [1].SetActive (false);
				cars [2].SetActive (false);
				cars [3].SetActive (false);
				cars [4].SetActive (false);
				cars [5].SetActive (false);
				cars [6].SetActive (false);
				cars [7].SetActive (false);
				
				PlayerPrefs.SetInt ("OPPONENT_CAR", 1);
				
				car1Stats.SetActive (true);
				car2Stats.SetActive (false);
				car3Stats.SetActive (false);
				car4Stats.SetActive (false);
				
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				PurchaseButton.SetActive (false);
				NextBtn.SetActive (true);
			getFree.SetActive (false);
		} 
		else if (cars [4].activeInHierarchy) 
		{
			cars [0].SetActive (true);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (false);
			
			PlayerPrefs.SetInt ("OPPONENT_CAR", 1);
			
			car1Stats.SetActive (true);
			car2Stats.SetActive (false);
			car3Stats.SetActive (false);
			car4Stats.SetActive (false);
			
			Car2LockImg.SetActive (false);
			Car3LockImg.SetActive (false);
			Car4LockImg.SetActive (false);
			PurchaseButton.SetActive (false);
			NextBtn.SetActive (true);
			getFree.SetActive (false);
		} 
		else if (cars [5].activeInHierarchy) 
		{
			cars [0].SetActive (false);
			cars [1].SetActive (true);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (false);
			
			car1Stats.SetActive (false);
			car2Stats.SetActive (true);
			car3Stats.SetActive (false);
			car4Stats.SetActive (false);
			
			if (PlayerPrefs.GetInt ("IS_CAR2_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 2);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR2_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (true);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);	
				Invoke ("WatchVideo", 2f);
			}
		}
		else if(cars [6].activeInHierarchy)
		{
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (true);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (false);

			car1Stats.SetActive (false);
			car2Stats.SetActive (false);
			car3Stats.SetActive (true);
			car4Stats.SetActive (false);
			if (PlayerPrefs.GetInt ("IS_CAR3_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 3);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR3_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (true);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);
				getFree.SetActive (false);
			}
		}
		else if(cars [7].activeInHierarchy)
		{
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (true);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (false);

			car1Stats.SetActive (false);
			car2Stats.SetActive (false);
			car3Stats.SetActive (false);
			car4Stats.SetActive (true);
			if (PlayerPrefs.GetInt ("IS_CAR4_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 4);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR4_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (true);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);
				getFree.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Steps backward in the order car 1, 4, 3, 2 and back to 1, always landing on entries 4 to 7.
	/// As in NextCarButton, the lowest active index chooses the branch and OPPONENT_CAR changes
	/// only for a usable car. For example, entry 0 goes to 4, 4 to 7, 7 to 6, 6 to 5, and 5 back to
	/// 4.
	/// </summary>
	public void PreviousCarButton ()
	{
		CancelInvoke ("WatchVideo");
		// From car 1 at entry 0, this goes to car 4 at entry 4.
		if (cars [0].activeInHierarchy) 
		{
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (true); 
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (false);

			car1Stats.SetActive (false);
			car2Stats.SetActive (false);
			car3Stats.SetActive (false);
			car4Stats.SetActive (true);
			if (PlayerPrefs.GetInt ("IS_CAR4_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 4);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR4_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (true);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);
				getFree.SetActive (false);
			}
		} 
		else if (cars [1].activeInHierarchy) 
		{
			// Leaving car 2 backwards always selects car 1, so the choice is stored before the
			// display changes.
			PlayerPrefs.SetInt ("OPPONENT_CAR", 1);
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (true);
			cars [6].SetActive (false);
			cars [7].SetActive (false);

			car1Stats.SetActive (true);
			car2Stats.SetActive (false);
			car3Stats.SetActive (false);
			car4Stats.SetActive (false);
			Car2LockImg.SetActive (false);
			Car3LockImg.SetActive (false);
			Car4LockImg.SetActive (false);
			PurchaseButton.SetActive (false);
			NextBtn.SetActive (true);
			getFree.SetActive (false);
		} 
		else if (cars [2].activeInHierarchy) 
		{ 
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (true);
			cars [7].SetActive (false);

			car1Stats.SetActive (false);
			car2Stats.SetActive (true);
			car3Stats.SetActive (false);
			car4Stats.SetActive (false);
			if (PlayerPrefs.GetInt ("IS_CAR2_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 2);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR2_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (true);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);								
				Invoke ("WatchVideo", 2f);
			}
		} 
		else if (cars [3].activeInHierarchy) 
		{  
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (true);

			car1Stats.SetActive (false);
			car2Stats.SetActive (false);
			car3Stats.SetActive (true);
			car4Stats.SetActive (false);
			if (PlayerPrefs.GetInt ("IS_CAR3_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 3);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR3_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (true);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);
				getFree.SetActive (false);
			}
		} 
		else if (cars [4].activeInHierarchy) 
		{   
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (true);

			car1Stats.SetActive (false);
			car2Stats.SetActive (false);
			car3Stats.SetActive (true);
			car4Stats.SetActive (false);
			if (PlayerPrefs.GetInt ("IS_CAR3_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 3);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR3_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (true);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);
				getFree.SetActive (false);
			}
		} 
		else if (cars [5].activeInHierarchy) 
		{  
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (true);
			cars [5].SetActive (false);
			cars [6].SetActive (false);
			cars [7].SetActive (false);
			
			car1Stats.SetActive (false);
			car2Stats.SetActive (false);
			car3Stats.SetActive (false);
			car4Stats.SetActive (true);
			
			if (PlayerPrefs.GetInt ("IS_CAR4_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 4);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR4_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (true);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);
				getFree.SetActive (false);
			}	
		}
		else if(cars [6].activeInHierarchy)
		{
			PlayerPrefs.SetInt("OPPONENT_CAR", 1);
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (true);
			cars [6].SetActive (false);
			cars [7].SetActive (false);

			car1Stats.SetActive (true);
			car2Stats.SetActive (false);
			car3Stats.SetActive (false);
			car4Stats.SetActive (false);
			
			Car2LockImg.SetActive (false);
			Car3LockImg.SetActive (false);
			Car4LockImg.SetActive (false);
			PurchaseButton.SetActive (false);
			NextBtn.SetActive (true);
			getFree.SetActive (false);
		}
		else if(cars [7].activeInHierarchy)
		{
			cars [0].SetActive (false);
			cars [1].SetActive (false);
			cars [2].SetActive (false);
			cars [3].SetActive (false);
			cars [4].SetActive (false);
			cars [5].SetActive (false);
			cars [6].SetActive (true);
			cars [7].SetActive (false);

			car1Stats.SetActive (false);
			car2Stats.SetActive (true);
			car3Stats.SetActive (false);
			car4Stats.SetActive (false);
			if (PlayerPrefs.GetInt ("IS_CAR2_LOCKED", 0) == 1) {
				Car2LockImg.SetActive (false);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 2);
				getFree.SetActive (false);
			} else if (PlayerPrefs.GetInt ("IS_CAR2_LOCKED", 0) == 0) {
				Car2LockImg.SetActive (true);
				Car3LockImg.SetActive (false);
				Car4LockImg.SetActive (false);
				NextBtn.SetActive (false);
				PurchaseButton.SetActive (true);
				Invoke ("WatchVideo", 2f);
			}
		}
	}
			
		/// <summary>
		/// Shows only car 2's lock and schedules the prompt after three seconds instead of two. It
		/// leaves the buttons and the cars entries unchanged.
		/// </summary>
		void ShowCar2LockImage ()
	{
		Car2LockImg.SetActive (true);
		Car3LockImg.SetActive (false);
		Car4LockImg.SetActive (false);
		Invoke ("WatchVideo", 3f);
	}

	/// <summary>
	/// This is the target of the delayed Invoke calls, which find it by name, so renaming it stops
	/// the prompt from appearing.
	/// </summary>
	void WatchVideo ()
	{
		getFree.SetActive (true);
	}
	 
	/// <summary>
	/// Leaves the shop for the in-app scene.
	/// </summary>
	public void AppScene ()
	{
		Application.LoadLevel ("BundleInAppScene");
	}

	/// <summary>
	/// This does the same as pressing Escape in Update.
	/// </summary>
	public void MainMenu ()
	{
		
		Application.LoadLevel ("DummyMenu");
	}

	/// <summary>
	/// Marks car 2 as usable without charging cash and refreshes the UI as a paid purchase would.
	/// It does nothing unless a car 2 entry (index 1 or 6) is active, so the flag is not written
	/// when called on another car. Update also calls it once, after the flag is already 1.
	/// </summary>
	public void Car2Unlock ()
		{
			if (cars [1].activeInHierarchy||cars [6].activeInHierarchy) {
				PlayerPrefs.SetInt ("IS_CAR2_LOCKED", 1);
				Car2LockImg.SetActive (false);
				InsuffCashImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 2);
				getFree.SetActive (false);
			}
		}

	/// <summary>
	/// The price depends on which car's entry is active. Car 2 costs 10000, car 3 costs 20000 and
	/// car 4 costs 50000. On a car 1 entry (0 or 5) no branch matches and nothing happens.
	/// </summary>
	public void OnPurchaseButtonPressed ()
	{
		if (cars [1].activeInHierarchy||cars [6].activeInHierarchy) {
			// For example, with 15000 cash on car 2, the check passes and 5000 is stored. The
			// balance is read twice, once for the check and once for the subtraction.
			if (PlayerPrefs.GetInt ("TOTAL_CASH", 0) >= 10000) {
				PlayerPrefs.SetInt ("TOTAL_CASH", (PlayerPrefs.GetInt ("TOTAL_CASH", 0) - 10000));
				PlayerPrefs.SetInt ("IS_CAR2_LOCKED", 1);
				Car2LockImg.SetActive (false);
				InsuffCashImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 2);
				getFree.SetActive (false);
			} else {
				InsuffCashImg.SetActive (true);
			}
		} else if (cars [2].activeInHierarchy||cars[7].activeInHierarchy) {
			if (PlayerPrefs.GetInt ("TOTAL_CASH", 0) >= 20000) {
				PlayerPrefs.SetInt ("TOTAL_CASH", (PlayerPrefs.GetInt ("TOTAL_CASH", 0) - 20000));
				PlayerPrefs.SetInt ("IS_CAR3_LOCKED", 1);
				Car3LockImg.SetActive (false);
				InsuffCashImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 3);
			} else {
				InsuffCashImg.SetActive (true);
			}
		} else if (cars [3].activeInHierarchy||cars[4].activeInHierarchy) {
			if (PlayerPrefs.GetInt ("TOTAL_CASH", 0) >= 50000) {
				PlayerPrefs.SetInt ("TOTAL_CASH", (PlayerPrefs.GetInt ("TOTAL_CASH", 0) - 50000));
				PlayerPrefs.SetInt ("IS_CAR4_LOCKED", 1);
				Car4LockImg.SetActive (false);
				InsuffCashImg.SetActive (false);
				NextBtn.SetActive (true);
				PurchaseButton.SetActive (false);
				PlayerPrefs.SetInt ("OPPONENT_CAR", 4);
			} else {
				InsuffCashImg.SetActive (true);
			}
		}

	}
}
