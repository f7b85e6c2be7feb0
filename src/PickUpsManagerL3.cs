/*
 * Spawns fuel packs, health packs and land mines at the positions of PathParent's child
 * transforms. Start lays every mine once. It walks forward through child indexes by random steps
 * and picks lanes at random. Update polls LCM.CurrentLap each frame. The first time it sees a lap
 * number from 1 to 8, it runs that lap's PlaceLapNItems method. Those methods pass the inspector's
 * point pairs to the Instantiate helpers, which pick a random point inside each pair and may shift
 * it 14.5 units along world X for a side lane.
 */
using UnityEngine;

public class PickUpsManagerL3 : MonoBehaviour {
	public  GameObject      PathParent; 
	public  hoMove          PlayerHomove;
	public  LapCountManager LCM;
	/// <summary>
	/// One flag per lap from 1 to 8, set when that lap's items are placed. Nothing here clears
	/// them, so each lap's set is spawned at most once in this component's lifetime, even if
	/// CurrentLap later returns to an earlier number.
	/// </summary>
	private bool            once1;
	private bool            once2;
	private bool            once3;
	private bool            once4;
	private bool            once5;
	private bool            once6;
	private bool            once7; 
	private bool            once8;
	public  GameObject      FuelPackk;
	public  GameObject      HealthPackk;

	/// <summary>
	/// Each LapN_FuelPoint pair is an inclusive range of 1-based point numbers. The helpers pick
	/// one at random and read the child at that number minus 1. The default of 1000 therefore asks
	/// for child 999, so every pair a lap uses must be set within PathParent's child count before
	/// that lap starts, because GetChild fails on an index past the last child.
	/// </summary>
	public int Lap1_FuelPoint1 = 1000;
	public int Lap1_FuelPoint2 = 1000;
	public int Lap1_FuelPoint3 = 1000;
	public int Lap1_FuelPoint4 = 1000;

	public int Lap2_FuelPoint1 = 1000;
	public int Lap2_FuelPoint2 = 1000;
	public int Lap2_FuelPoint3 = 1000;
	public int Lap2_FuelPoint4 = 1000;
	public int Lap2_FuelPoint5 = 1000;   
	public int Lap2_FuelPoint6 = 1000;

	public int Lap3_FuelPoint1 = 1000;
	public int Lap3_FuelPoint2 = 1000;
	public int Lap3_FuelPoint3 = 1000;
	public int Lap3_FuelPoint4 = 1000;
	public int Lap3_FuelPoint5 = 1000;   
	public int Lap3_FuelPoint6 = 1000;

	public int Lap4_FuelPoint1 = 1000;
	public int Lap4_FuelPoint2 = 1000;
	public int Lap4_FuelPoint3 = 1000;
	public int Lap4_FuelPoint4 = 1000;
	public int Lap4_FuelPoint5 = 1000;   
	public int Lap4_FuelPoint6 = 1000;

	public int Lap5_FuelPoint1 = 1000;
	public int Lap5_FuelPoint2 = 1000;
	public int Lap5_FuelPoint3 = 1000;
	public int Lap5_FuelPoint4 = 1000;
	public int Lap5_FuelPoint5 = 1000;   
	public int Lap5_FuelPoint6 = 1000;

    public int Lap6_FuelPoint1 = 1000;
    public int Lap6_FuelPoint2 = 1000;
    public int Lap6_FuelPoint3 = 1000;
    public int Lap6_FuelPoint4 = 1000;
    public int Lap6_FuelPoint5 = 1000;
    public int Lap6_FuelPoint6 = 1000;

	public int Lap7_FuelPoint1 = 1000;
	public int Lap7_FuelPoint2 = 1000;
	public int Lap7_FuelPoint3 = 1000;
	public int Lap7_FuelPoint4 = 1000;
	public int Lap7_FuelPoint5 = 1000;
	public int Lap7_FuelPoint6 = 1000;

	public int Lap8_FuelPoint1 = 1000;
	public int Lap8_FuelPoint2 = 1000;
	public int Lap8_FuelPoint3 = 1000;
	public int Lap8_FuelPoint4 = 1000;
	public int Lap8_FuelPoint5 = 1000;
	public int Lap8_FuelPoint6 = 1000;


	/// <summary>
	/// Health pairs follow the same inclusive 1-based rule as the fuel pairs, and no lap method
	/// reads past the sixth of its ten.
	/// </summary>
	public int Lap1_HealthPoint1 = 1000;
	public int Lap1_HealthPoint2 = 1000;
	public int Lap1_HealthPoint3 = 1000;
	public int Lap1_HealthPoint4 = 1000;
	public int Lap1_HealthPoint5 = 1000;
	public int Lap1_HealthPoint6 = 1000;
	public int Lap1_HealthPoint7 = 1000;
	public int Lap1_HealthPoint8 = 1000;
    public int Lap1_HealthPoint9 = 1000;
    public int Lap1_HealthPoint10 = 1000;

	public int Lap2_HealthPoint1 = 1000;
	public int Lap2_HealthPoint2 = 1000;
	public int Lap2_HealthPoint3 = 1000;
	public int Lap2_HealthPoint4 = 1000;
	public int Lap2_HealthPoint5 = 1000;
	public int Lap2_HealthPoint6 = 1000;
    public int Lap2_HealthPoint7 = 1000;
    public int Lap2_HealthPoint8 = 1000;
    public int Lap2_HealthPoint9 = 1000;
    public int Lap2_HealthPoint10 = 1000;


	public int Lap3_HealthPoint1 = 1000;
	public int Lap3_HealthPoint2 = 1000;
	public int Lap3_HealthPoint3 = 1000;
	public int Lap3_HealthPoint4 = 1000;
	public int Lap3_HealthPoint5 = 1000;
	public int Lap3_HealthPoint6 = 1000;
    public int Lap3_HealthPoint7 = 1000;
    public int Lap3_HealthPoint8 = 1000;
    public int Lap3_HealthPoint9 = 1000;
    public int Lap3_HealthPoint10 = 1000;


	public int Lap4_HealthPoint1 = 1000;
	public int Lap4_HealthPoint2 = 1000;
	public int Lap4_HealthPoint3 = 1000;
	public int Lap4_HealthPoint4 = 1000;
	public int Lap4_HealthPoint5 = 1000;
	public int Lap4_HealthPoint6 = 1000;
    public int Lap4_HealthPoint7 = 1000;
    public int Lap4_HealthPoint8 = 1000;
    public int Lap4_HealthPoint9 = 1000;
    public int Lap4_HealthPoint10 = 1000;


	public int Lap5_HealthPoint1 = 1000;
	public int Lap5_HealthPoint2 = 1000;
	public int Lap5_HealthPoint3 = 1000;
	public int Lap5_HealthPoint4 = 1000;
	public int Lap5_HealthPoint5 = 1000;
	public int Lap5_HealthPoint6 = 1000;
    public int Lap5_HealthPoint7 = 1000;
    public int Lap5_HealthPoint8 = 1000;
    public int Lap5_HealthPoint9 = 1000;
    public int Lap5_HealthPoint10 = 1000;


	public int Lap6_HealthPoint1 = 1000;
	public int Lap6_HealthPoint2 = 1000;
	public int Lap6_HealthPoint3 = 1000;
	public int Lap6_HealthPoint4 = 1000;
	public int Lap6_HealthPoint5 = 1000;
	public int Lap6_HealthPoint6 = 1000;
    public int Lap6_HealthPoint7 = 1000;
    public int Lap6_HealthPoint8 = 1000;
    public int Lap6_HealthPoint9 = 1000;
    public int Lap6_HealthPoint10 = 1000;


	public int Lap7_HealthPoint1 = 1000;
	public int Lap7_HealthPoint2 = 1000;
	public int Lap7_HealthPoint3 = 1000;
	public int Lap7_HealthPoint4 = 1000;
	public int Lap7_HealthPoint5 = 1000;
	public int Lap7_HealthPoint6 = 1000;
    public int Lap7_HealthPoint7 = 1000;
    public int Lap7_HealthPoint8 = 1000;
    public int Lap7_HealthPoint9 = 1000;
    public int Lap7_HealthPoint10 = 1000;


	public int Lap8_HealthPoint1 = 1000;
	public int Lap8_HealthPoint2 = 1000;
	public int Lap8_HealthPoint3 = 1000;
	public int Lap8_HealthPoint4 = 1000;
	public int Lap8_HealthPoint5 = 1000;
	public int Lap8_HealthPoint6 = 1000;
    public int Lap8_HealthPoint7 = 1000;
    public int Lap8_HealthPoint8 = 1000;
    public int Lap8_HealthPoint9 = 1000;
    public int Lap8_HealthPoint10 = 1000;

    public GameObject LandMine;
    /// <summary>
    /// Start overwrites this with the child index chosen for each mine spot, in order. Its length
    /// sets how many spots are tried. Entries after the point where the cursor passes 269 keep
    /// their inspector values.
    /// </summary>
    public int[] minesLocation;
    /// <summary>
    /// minDis and maxDis bound the random step between mine spots, and both ends can be drawn.
    /// </summary>
    public int minDis;
    public int maxDis;
    /// <summary>
    /// Running child index for mine placement. Start adds each step to it, so a nonzero inspector
    /// value pushes every mine forward by that much. It keeps its final value afterwards.
    /// </summary>
    public int val;
    /// <summary>
    /// When true, a mine spot may get a second mine in another lane.
    /// </summary>
    public bool DoubleLane;


	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when the key was never saved, so the hide call runs both when
	/// the value is stored as 0 and when it is missing. AdsManager.Instance is dereferenced here,
	/// so it has to be set up before this Awake runs.
	/// </summary>
	void Awake(){
		
			if(PlayerPrefs.GetInt("CAN_SHOW_ADS") == 0){
			
				AdsManager.Instance.HideAdmobInterstitial();
			}
		}
	
	void Start(){
	
		// Unity's object truth test: the whole mine pass runs only when a LandMine prefab is
		// assigned.
		if(LandMine){
			for(int i =0;i < minesLocation.Length;i++){
				// Random.Range on ints excludes its max, so maxDis+1 makes maxDis reachable.
				// Example: with val 0, minDis 5 and maxDis 10, the first step is 5 to 10. If it is
				// 7, the first mine goes at child 7 and the next step starts from 7.
				val = val + Random.Range(minDis,maxDis+1);
				// Once the cursor passes 269, the method returns and no later spots are placed.
				// Index 269 itself can be reached, so PathParent needs at least 270 children for
				// mines.
				if(val>269)
					return;
				minesLocation[i] = val;
				// Lane roll: 0 is the centre, 1 is left at -14.5 X, 2 is right at +14.5 X.
				int firstLane = UnityEngine.Random.Range(0,3);
				if(firstLane == 0){
					InstantiateMinePack(minesLocation[i]);
					if(DoubleLane){
						// From the centre the extra roll is three-way: 1 adds a left mine, 2 adds
						// a right mine, 0 adds nothing. So two thirds of centre spots get a second
						// mine.
						int extraMine = UnityEngine.Random.Range(0,3);
						if(extraMine == 1){
							InstantiateMinePackOnLeftLane(minesLocation[i]);						
						}
						else if(extraMine == 2){
							InstantiateMinePackOnRightLane(minesLocation[i]);						
						}
					}
				}
				else if(firstLane == 1){
					InstantiateMinePackOnLeftLane(minesLocation[i]);
					if(DoubleLane){
						// From a side lane the extra roll is two-way, and only 1 adds a mine on
						// the opposite side. So half of these spots get a second mine, and the
						// extra mine never lands in the centre.
						int extraMine = UnityEngine.Random.Range(0,2);
						if(extraMine == 1){
							InstantiateMinePackOnRightLane(minesLocation[i]);						
						}
					}
				}
				else if(firstLane == 2){
					 InstantiateMinePackOnRightLane(minesLocation[i]);
					if(DoubleLane){
						int extraMine = UnityEngine.Random.Range(0,2);
						if(extraMine == 1){
							InstantiateMinePackOnLeftLane(minesLocation[i]);						
						}
					}
				}
				
            }
		}
	}	


	// Update is called once per frame
	void Update () {
		// Only one branch can run per frame, and the flag is set before placing. So a lap's items
		// spawn once, in the first frame CurrentLap shows that number. Lap numbers outside 1 to 8
		// spawn nothing.
		if(LCM.CurrentLap == 1 && !once1){
			once1 = true;
			PlaceLap1Items();
		}
		else if (LCM.CurrentLap == 2 && !once2){
			once2 = true;
			PlaceLap2Items();
		}
		else if(LCM.CurrentLap == 3 && !once3){
			once3 = true;
			PlaceLap3Items();
		}
		else if(LCM.CurrentLap == 4 && !once4){
			once4 = true;
			PlaceLap4Items();
		}
		else if(LCM.CurrentLap == 5&& !once5){
			once5 = true ;
			PlaceLap5Items();
		}
        else if (LCM.CurrentLap == 6 && !once6)
        {
            once6 = true;
            PlaceLap6Items();
        }
		else if(LCM.CurrentLap == 7 && !once7){
			once7 = true ;
			PlaceLap7Items();
		}
		else if(LCM.CurrentLap == 8 && !once8 ){
			once8 = true ;
			PlaceLap8Items();
		}		
	}
	void InstantiateFuelPack(int Point1 ,int Point2){
		// Random.Range(Point1, Point2+1) picks from Point1 to Point2 inclusive, and the -1 turns
		// that 1-based number into a child index. Example: 10 and 12 choose 10, 11 or 12, which
		// places the pack at child 9, 10 or 11 with no rotation.
		Instantiate(FuelPackk , PathParent.transform.GetChild(UnityEngine.Random.Range(Point1 ,Point2+1)-1).transform.position , Quaternion.identity);
	}

	void InstantiateFuelPackOnRightLane(int Point1 ,int Point2){
		// Same pick as InstantiateFuelPack, then moved +14.5 along world X. The offset ignores
		// which way the path runs at that point.
		Instantiate(FuelPackk , PathParent.transform.GetChild(UnityEngine.Random.Range(Point1 ,Point2+1)-1).transform.position + new Vector3(14.5f,0,0) , Quaternion.identity);
	}

	void InstantiateFuelPackOnLeftLane(int Point1 ,int Point2){
		// Mirror of the right-lane helper, at -14.5 on world X.
		Instantiate(FuelPackk , PathParent.transform.GetChild(UnityEngine.Random.Range(Point1 ,Point2+1)-1).transform.position + new Vector3(-14.5f,0,0) , Quaternion.identity);
	}

	void InstantiateHealthPack(int Pointt1 ,int Pointt2){
		// The health helpers repeat the fuel helpers' pick and lane offsets, using the HealthPackk
		// prefab.
		Instantiate(HealthPackk , PathParent.transform.GetChild(UnityEngine.Random.Range(Pointt1 ,Pointt2+1)-1).transform.position , Quaternion.identity);
	}
    void InstantiateHealthPackOnRightLane(int Pointt1, int Pointt2)
    {
        Instantiate(HealthPackk, PathParent.transform.GetChild(UnityEngine.Random.Range(Pointt1, Pointt2 + 1) - 1).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
    }
    void InstantiateHealthPackOnLeftLane(int Pointt1, int Pointt2)
    {
        Instantiate(HealthPackk, PathParent.transform.GetChild(UnityEngine.Random.Range(Pointt1, Pointt2 + 1) - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
    }
    void InstantiateMinePack(int Pointt1)
    {
        // The mine helpers take a child index as given, with no random range and no -1. This
        // matches the 0-based values Start stores in minesLocation.
        Instantiate(LandMine, PathParent.transform.GetChild(Pointt1).transform.position, Quaternion.identity);
    }
    void InstantiateMinePackOnRightLane(int Pointt1)
    {
        Instantiate(LandMine, PathParent.transform.GetChild(Pointt1).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
    }
    void InstantiateMinePackOnLeftLane(int Pointt1)
    {
        Instantiate(LandMine, PathParent.transform.GetChild(Pointt1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
    }

    void PlaceLap1Items(){
        // Each pair below is called with both ends shifted by the same amount, giving overlapping
        // windows. Every call rolls on its own, so two packs can land on the same child. Example:
        // pair 20 and 22 with shifts 0, 1, 4 and 5 gives windows 20-22, 21-23, 24-26 and 25-27,
        // which covers children 19 to 26.
        InstantiateFuelPack(Lap1_FuelPoint1, Lap1_FuelPoint2);
        InstantiateFuelPack(Lap1_FuelPoint1 + 1, Lap1_FuelPoint2 + 1);
        InstantiateFuelPack(Lap1_FuelPoint1 + 4, Lap1_FuelPoint2 + 4);
        InstantiateFuelPack(Lap1_FuelPoint1 + 5, Lap1_FuelPoint2 + 5);

        InstantiateFuelPack(Lap1_FuelPoint3, Lap1_FuelPoint4);
        InstantiateFuelPack(Lap1_FuelPoint3 + 1, Lap1_FuelPoint4 + 1);
        InstantiateFuelPack(Lap1_FuelPoint3 + 4, Lap1_FuelPoint4 + 4);
        InstantiateFuelPack(Lap1_FuelPoint3 + 5, Lap1_FuelPoint4 + 5);

        // Range(1, 4) yields 1 to 3, so the first health pack goes to the centre, right or left
        // with equal chance. The second one is always centred.
        int Rand = UnityEngine.Random.Range(1, 4);
        if (Rand == 1)
        {
            InstantiateHealthPack(Lap1_HealthPoint1, Lap1_HealthPoint2);
        }
        else if (Rand == 2)
        {
            InstantiateHealthPackOnRightLane(Lap1_HealthPoint1, Lap1_HealthPoint2);
        }
        else if (Rand == 3)
        {
            InstantiateHealthPackOnLeftLane(Lap1_HealthPoint1, Lap1_HealthPoint2);
        }
        InstantiateHealthPack(Lap1_HealthPoint3, Lap1_HealthPoint4);
	}

	void PlaceLap2Items(){
        // Range(1, 3) yields only 1 or 2, so this fuel pack always sits on a side lane, never the
        // centre.
        int Rand = UnityEngine.Random.Range(1, 3);
        if (Rand == 1)
        {
            InstantiateFuelPackOnRightLane(Lap2_FuelPoint1, Lap2_FuelPoint2);
        }
        else if (Rand == 2)
        {
            InstantiateFuelPackOnLeftLane(Lap2_FuelPoint1, Lap2_FuelPoint2);
        }
        // Two runs of five packs follow, each window one point further along than the last.
        InstantiateFuelPack(Lap2_FuelPoint3 , Lap2_FuelPoint4);
		InstantiateFuelPack(Lap2_FuelPoint3+1 , Lap2_FuelPoint4+1);
		InstantiateFuelPack(Lap2_FuelPoint3+2 , Lap2_FuelPoint4+2);
		InstantiateFuelPack(Lap2_FuelPoint3+3 , Lap2_FuelPoint4+3);
		InstantiateFuelPack(Lap2_FuelPoint3+4 , Lap2_FuelPoint4+4);
		
		InstantiateFuelPack(Lap2_FuelPoint5 , Lap2_FuelPoint6);
		InstantiateFuelPack(Lap2_FuelPoint5+1 , Lap2_FuelPoint6+1);
		InstantiateFuelPack(Lap2_FuelPoint5+2 , Lap2_FuelPoint6+2);
		InstantiateFuelPack(Lap2_FuelPoint5+3 , Lap2_FuelPoint6+3);
		InstantiateFuelPack(Lap2_FuelPoint5+4 , Lap2_FuelPoint6+4);

        // Each of the first two health pairs gets its own three-way lane roll, before a centred
        // pack at pair 5 and 6.
        int Rand2 = UnityEngine.Random.Range(1, 4);
        if (Rand2 == 1)
        {
            InstantiateHealthPack(Lap2_HealthPoint1, Lap2_HealthPoint2);
        }
        else if (Rand2 == 2)
        {
            InstantiateHealthPackOnRightLane(Lap2_HealthPoint1, Lap2_HealthPoint2);
        }
        else if (Rand2 == 3)
        {
            InstantiateHealthPackOnLeftLane(Lap2_HealthPoint1, Lap2_HealthPoint2);
        }
        int Rand3 = UnityEngine.Random.Range(1, 4);
        if (Rand3 == 1)
        {
            InstantiateHealthPack(Lap2_HealthPoint3, Lap2_HealthPoint4);
        }
        else if (Rand3 == 2)
        {
            InstantiateHealthPackOnRightLane(Lap2_HealthPoint3, Lap2_HealthPoint4);
        }
        else if (Rand3 == 3)
        {
            InstantiateHealthPackOnLeftLane(Lap2_HealthPoint3, Lap2_HealthPoint4);
        }
        InstantiateHealthPack(Lap2_HealthPoint5 , Lap2_HealthPoint6);
	}
	
	/// <summary>
	/// Lap 3 mixes centred runs of five fuel packs with a single fuel pack whose lane is rolled
	/// three ways. All three health packs stay centred.
	/// </summary>
	void PlaceLap3Items(){
		InstantiateFuelPack(Lap3_FuelPoint1 , Lap3_FuelPoint2);
		InstantiateFuelPack(Lap3_FuelPoint1+1 , Lap3_FuelPoint2+1);
		InstantiateFuelPack(Lap3_FuelPoint1+2 , Lap3_FuelPoint2+2);
		InstantiateFuelPack(Lap3_FuelPoint1+3 , Lap3_FuelPoint2+3);
		InstantiateFuelPack(Lap3_FuelPoint1+4 , Lap3_FuelPoint2+4);

        int Rand = UnityEngine.Random.Range(1, 4);
        if (Rand == 1)
        {
            InstantiateFuelPack(Lap3_FuelPoint3, Lap3_FuelPoint4);
        }
        else if (Rand == 2)
        {
            InstantiateFuelPackOnRightLane(Lap3_FuelPoint3, Lap3_FuelPoint4);
        }
        else if (Rand == 3)
        {
            InstantiateFuelPackOnLeftLane(Lap3_FuelPoint3, Lap3_FuelPoint4);
        }
				
		InstantiateFuelPack(Lap3_FuelPoint5 , Lap3_FuelPoint6);
		InstantiateFuelPack(Lap3_FuelPoint5+1 , Lap3_FuelPoint6+1);
		InstantiateFuelPack(Lap3_FuelPoint5+2 , Lap3_FuelPoint6+2);
		InstantiateFuelPack(Lap3_FuelPoint5+3 , Lap3_FuelPoint6+3);
		InstantiateFuelPack(Lap3_FuelPoint5+4 , Lap3_FuelPoint6+4);
		
		InstantiateHealthPack(Lap3_HealthPoint1 , Lap3_HealthPoint2);
		InstantiateHealthPack(Lap3_HealthPoint3 , Lap3_HealthPoint4);
		InstantiateHealthPack(Lap3_HealthPoint5 , Lap3_HealthPoint6);
		
	}

	/// <summary>
	/// Lap 4 places three centred runs of five fuel packs, and only the middle health pack's lane
	/// is rolled.
	/// </summary>
	void PlaceLap4Items(){
		InstantiateFuelPack(Lap4_FuelPoint1 , Lap4_FuelPoint2);
		InstantiateFuelPack(Lap4_FuelPoint1+1 , Lap4_FuelPoint2+1);
		InstantiateFuelPack(Lap4_FuelPoint1+2 , Lap4_FuelPoint2+2);
		InstantiateFuelPack(Lap4_FuelPoint1+3 , Lap4_FuelPoint2+3);
		InstantiateFuelPack(Lap4_FuelPoint1+4 , Lap4_FuelPoint2+4);
		
		InstantiateFuelPack(Lap4_FuelPoint3 , Lap4_FuelPoint4);
		InstantiateFuelPack(Lap4_FuelPoint3+1 , Lap4_FuelPoint4+1);
		InstantiateFuelPack(Lap4_FuelPoint3+2 , Lap4_FuelPoint4+2);
		InstantiateFuelPack(Lap4_FuelPoint3+3 , Lap4_FuelPoint4+3);
		InstantiateFuelPack(Lap4_FuelPoint3+4 , Lap4_FuelPoint4+4);
		
		InstantiateFuelPack(Lap4_FuelPoint5 , Lap4_FuelPoint6);
		InstantiateFuelPack(Lap4_FuelPoint5+1 , Lap4_FuelPoint6+1);
		InstantiateFuelPack(Lap4_FuelPoint5+2 , Lap4_FuelPoint6+2);
		InstantiateFuelPack(Lap4_FuelPoint5+3 , Lap4_FuelPoint6+3);
		InstantiateFuelPack(Lap4_FuelPoint5+4 , Lap4_FuelPoint6+4);

		InstantiateHealthPack(Lap4_HealthPoint1 , Lap4_HealthPoint2);
        int Rand = UnityEngine.Random.Range(1, 4);
        if (Rand == 1)
        {
            InstantiateHealthPack(Lap4_HealthPoint3, Lap4_HealthPoint4);
        }
        else if (Rand == 2)
        {
            InstantiateHealthPackOnRightLane(Lap4_HealthPoint3, Lap4_HealthPoint4);
        }
        else if (Rand == 3)
        {
            InstantiateHealthPackOnLeftLane(Lap4_HealthPoint3, Lap4_HealthPoint4);
        }
		InstantiateHealthPack(Lap4_HealthPoint5 , Lap4_HealthPoint6);
	}

	/// <summary>
	/// Same layout as lap 3, read from the Lap5 fields.
	/// </summary>
	void PlaceLap5Items(){
		InstantiateFuelPack(Lap5_FuelPoint1 , Lap5_FuelPoint2);
		InstantiateFuelPack(Lap5_FuelPoint1+1 , Lap5_FuelPoint2+1);
		InstantiateFuelPack(Lap5_FuelPoint1+2 , Lap5_FuelPoint2+2);
		InstantiateFuelPack(Lap5_FuelPoint1+3 , Lap5_FuelPoint2+3);
		InstantiateFuelPack(Lap5_FuelPoint1+4 , Lap5_FuelPoint2+4);

        int Rand = UnityEngine.Random.Range(1, 4);
        if (Rand == 1)
        {
            InstantiateFuelPack(Lap5_FuelPoint3, Lap5_FuelPoint4);
        }
        else if (Rand == 2)
        {
            InstantiateFuelPackOnRightLane(Lap5_FuelPoint3, Lap5_FuelPoint4);
        }
        else if (Rand == 3)
        {
            InstantiateFuelPackOnLeftLane(Lap5_FuelPoint3, Lap5_FuelPoint4);
        }

		InstantiateFuelPack(Lap5_FuelPoint5 , Lap5_FuelPoint6);
		InstantiateFuelPack(Lap5_FuelPoint5+1 , Lap5_FuelPoint6+1);
		InstantiateFuelPack(Lap5_FuelPoint5+2 , Lap5_FuelPoint6+2);
		InstantiateFuelPack(Lap5_FuelPoint5+3 , Lap5_FuelPoint6+3);
		InstantiateFuelPack(Lap5_FuelPoint5+4 , Lap5_FuelPoint6+4);
		
		InstantiateHealthPack(Lap5_HealthPoint1 , Lap5_HealthPoint2);
		InstantiateHealthPack(Lap5_HealthPoint3 , Lap5_HealthPoint4);
		InstantiateHealthPack(Lap5_HealthPoint5 , Lap5_HealthPoint6);
		
	}

    void PlaceLap6Items()
    {
        InstantiateFuelPack(Lap6_FuelPoint1 , Lap6_FuelPoint2);
		InstantiateFuelPack(Lap6_FuelPoint1+1 , Lap6_FuelPoint2+1);
		InstantiateFuelPack(Lap6_FuelPoint1+2 , Lap6_FuelPoint2+2);
		InstantiateFuelPack(Lap6_FuelPoint1+3 , Lap6_FuelPoint2+3);
		InstantiateFuelPack(Lap6_FuelPoint1+4 , Lap6_FuelPoint2+4);
		
		InstantiateFuelPack(Lap6_FuelPoint3 , Lap6_FuelPoint4);
		InstantiateFuelPack(Lap6_FuelPoint3+1 , Lap6_FuelPoint4+1);
		InstantiateFuelPack(Lap6_FuelPoint3+2 , Lap6_FuelPoint4+2);
		InstantiateFuelPack(Lap6_FuelPoint3+3 , Lap6_FuelPoint4+3);
		InstantiateFuelPack(Lap6_FuelPoint3+4 , Lap6_FuelPoint4+4);
		
		InstantiateFuelPack(Lap6_FuelPoint5 , Lap6_FuelPoint6);
		// This run steps backward, so it ends at FuelPoint5 and FuelPoint6 instead of starting
		// there. Example: 50 and 52 give windows 50-52 down to 46-48, so packs fall on children 45
		// to 51. FuelPoint5 must be at least 5 to keep the lowest child index at zero or above.
		InstantiateFuelPack(Lap6_FuelPoint5-1 , Lap6_FuelPoint6-1);
		InstantiateFuelPack(Lap6_FuelPoint5-2 , Lap6_FuelPoint6-2);
		InstantiateFuelPack(Lap6_FuelPoint5-3 , Lap6_FuelPoint6-3);
		InstantiateFuelPack(Lap6_FuelPoint5-4 , Lap6_FuelPoint6-4);

		InstantiateHealthPack(Lap6_HealthPoint1 , Lap6_HealthPoint2);
        // The health packs at pairs 3-4 and 5-6 each get their own three-way lane roll, while the
        // pack at pair 1-2 stays centred.
        int Rand2 = UnityEngine.Random.Range(1,4);
        if (Rand2 == 1)
        {
             InstantiateHealthPack(Lap6_HealthPoint3 , Lap6_HealthPoint4);
        }
        else if (Rand2 == 2)
        {
            InstantiateHealthPackOnRightLane(Lap6_HealthPoint3, Lap6_HealthPoint4);
        }
        else if (Rand2 == 3)
        {
            InstantiateHealthPackOnLeftLane(Lap6_HealthPoint3, Lap6_HealthPoint4);
        }
        int Rand4 = UnityEngine.Random.Range(1, 4);
        if (Rand4 == 1)
        {
            InstantiateHealthPack(Lap6_HealthPoint5, Lap6_HealthPoint6);
        }
        else if (Rand4 == 2)
        {
            InstantiateHealthPackOnRightLane(Lap6_HealthPoint5, Lap6_HealthPoint6);
        }
        else if (Rand4 == 3)
        {
            InstantiateHealthPackOnLeftLane(Lap6_HealthPoint5, Lap6_HealthPoint6);
        }
    }	

	void PlaceLap7Items(){
		InstantiateFuelPack(Lap7_FuelPoint1 , Lap7_FuelPoint2);
		InstantiateFuelPack(Lap7_FuelPoint1+1 , Lap7_FuelPoint2+1);
		InstantiateFuelPack(Lap7_FuelPoint1+2 , Lap7_FuelPoint2+2);
		InstantiateFuelPack(Lap7_FuelPoint1+3 , Lap7_FuelPoint2+3);
		InstantiateFuelPack(Lap7_FuelPoint1+4 , Lap7_FuelPoint2+4);
		
		InstantiateFuelPack(Lap7_FuelPoint3 , Lap7_FuelPoint4);
		InstantiateFuelPack(Lap7_FuelPoint3+1 , Lap7_FuelPoint4+1);
		InstantiateFuelPack(Lap7_FuelPoint3+2 , Lap7_FuelPoint4+2);
		InstantiateFuelPack(Lap7_FuelPoint3+3 , Lap7_FuelPoint4+3);
		InstantiateFuelPack(Lap7_FuelPoint3+4 , Lap7_FuelPoint4+4);
		
		InstantiateFuelPack(Lap7_FuelPoint5 , Lap7_FuelPoint6);
		InstantiateFuelPack(Lap7_FuelPoint5+1 , Lap7_FuelPoint6+1);
		InstantiateFuelPack(Lap7_FuelPoint5+2 , Lap7_FuelPoint6+2);
		InstantiateFuelPack(Lap7_FuelPoint5+3 , Lap7_FuelPoint6+3);
		InstantiateFuelPack(Lap7_FuelPoint5+4 , Lap7_FuelPoint6+4);
		
		InstantiateHealthPack(Lap7_HealthPoint1 , Lap7_HealthPoint2);
        // Range(1, 3) gives 1 or 2, so the pack at health pair 3-4 is always on a side lane.
        int Rand = UnityEngine.Random.Range(1, 3);
        if (Rand == 1)
        {
            InstantiateHealthPackOnRightLane(Lap7_HealthPoint3, Lap7_HealthPoint4);
        }
        else if (Rand == 2)
        {
            InstantiateHealthPackOnLeftLane(Lap7_HealthPoint3, Lap7_HealthPoint4);
        }
        int Rand2 = UnityEngine.Random.Range(1, 4);
        if (Rand2 == 1)
        {
            InstantiateHealthPack(Lap7_HealthPoint5, Lap7_HealthPoint6);
        }
        else if (Rand2 == 2)
        {
            InstantiateHealthPackOnRightLane(Lap7_HealthPoint5, Lap7_HealthPoint6);
        }
        else if (Rand2 == 3)
        {
            InstantiateHealthPackOnLeftLane(Lap7_HealthPoint5, Lap7_HealthPoint6);
        }
	}

	void PlaceLap8Items(){
        // Two-way roll: this fuel pack is always right or left, never centred.
        int Rand  = UnityEngine.Random.Range(1, 3);
        if (Rand == 1)
        {
            InstantiateFuelPackOnRightLane(Lap8_FuelPoint1, Lap8_FuelPoint2);
        }
        else if (Rand == 2)
        {
            InstantiateFuelPackOnLeftLane(Lap8_FuelPoint1, Lap8_FuelPoint2);
        }
		
		InstantiateFuelPack(Lap8_FuelPoint3 , Lap8_FuelPoint4);
		InstantiateFuelPack(Lap8_FuelPoint3+1 , Lap8_FuelPoint4+1);
		InstantiateFuelPack(Lap8_FuelPoint3+2 , Lap8_FuelPoint4+2);
		InstantiateFuelPack(Lap8_FuelPoint3+3 , Lap8_FuelPoint4+3);
		InstantiateFuelPack(Lap8_FuelPoint3+4 , Lap8_FuelPoint4+4);
		
		// Pair 5-6 and the window one further along each get a pack in all three lanes, six packs
		// in total. Every call rolls its own point, so the three lanes need not line up on one
		// child.
		InstantiateFuelPack(Lap8_FuelPoint5 , Lap8_FuelPoint6);
		InstantiateFuelPack(Lap8_FuelPoint5+1 , Lap8_FuelPoint6+1);
		InstantiateFuelPackOnRightLane(Lap8_FuelPoint5, Lap8_FuelPoint6);
		InstantiateFuelPackOnRightLane(Lap8_FuelPoint5 + 1, Lap8_FuelPoint6 + 1);
		InstantiateFuelPackOnLeftLane(Lap8_FuelPoint5, Lap8_FuelPoint6);
        InstantiateFuelPackOnLeftLane(Lap8_FuelPoint5 + 1, Lap8_FuelPoint6 + 1);
		
		InstantiateHealthPack(Lap8_HealthPoint1 , Lap8_HealthPoint2);
		InstantiateHealthPack(Lap8_HealthPoint3 , Lap8_HealthPoint4);

		// The last health pack is fixed to the +14.5 X lane with no roll.
		InstantiateHealthPackOnRightLane(Lap8_HealthPoint5 , Lap8_HealthPoint6);
	}
}
