/*
 * Places pickups along the track when the scene starts. Start finds the path object by name, then
 * each Instantiate method walks its index array. For each index it spawns one copy of its prefab
 * at the path child with that index, shifted sideways on x by a random amount. Every value must be
 * below the path's child count. An empty array spawns nothing, and a repeated index spawns two
 * pickups at the same waypoint.
 */
using UnityEngine;

public class PickUpManager : MonoBehaviour {
	public GameObject PathParent;
	public GameObject Stars;
	public GameObject Cash;
	public GameObject Fuel;
	public GameObject HealthPack;
	public GameObject SlowMotion;
	public GameObject Boost;
	public GameObject Revive;

	public int[] StarPoints;
	public int[] CashPoints;
	public int[] FuelPoints;
	public int[] HealthPoints;
	public int[] SlowMPoints;
	public int[] BoostPoints;
	public int[] RevivePoints;
	// Use this for initialization
	void Start () {
		// This replaces any PathParent set in the inspector. If no object exists at that path,
		// Find returns null and the later transform accesses throw.
		PathParent = GameObject.Find ("Waypoint Manager/Player");
		InstantiateStars();
		InstantiateCash ();
		InstantiateFuel ();
		InstantiateHealth ();
		InstantiateSlowMo ();
		InstantiateBoost ();
		InstantiateRevive ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void InstantiateStars(){
		for (int i=0; i<=StarPoints.Length-1; i++) {
			// Both bounds are ints, so the offset is a whole number of units. The y and z
			// positions stay on the waypoint.
			Instantiate(Stars, PathParent.transform.GetChild (StarPoints [i]).transform.position + new Vector3(Random.Range(15,-15),0, 00),Quaternion.identity);
		}
	}
	void InstantiateCash(){
		for (int i=0; i<=CashPoints.Length-1; i++) {
			Instantiate(Cash, PathParent.transform.GetChild (CashPoints [i]).transform.position+ new Vector3(Random.Range(15,-15),0, 00),Quaternion.identity);
		}
	}
	void InstantiateFuel(){
		for (int i=0; i<=FuelPoints.Length-1; i++) {
			Instantiate(Fuel, PathParent.transform.GetChild (FuelPoints [i]).transform.position+ new Vector3(Random.Range(15,-15),0, 00),Quaternion.identity);
		}
	}
	void InstantiateHealth(){
		for (int i=0; i<=HealthPoints.Length-1; i++) {
			Instantiate(HealthPack, PathParent.transform.GetChild (HealthPoints [i]).transform.position+ new Vector3(Random.Range(15,-15),0, 00),Quaternion.identity);
		}
	}
	void InstantiateSlowMo(){
		for (int i=0; i<=SlowMPoints.Length-1; i++) {
			Instantiate(SlowMotion, PathParent.transform.GetChild (SlowMPoints [i]).transform.position+ new Vector3(Random.Range(15,-15),0, 00),Quaternion.identity);
		}
	}
	void InstantiateBoost(){
		for (int i=0; i<=BoostPoints.Length-1; i++) {
			Instantiate(Boost, PathParent.transform.GetChild (BoostPoints [i]).transform.position+ new Vector3(Random.Range(15,-15),0, 00),Quaternion.identity);
		}
	}
	void InstantiateRevive(){
		for (int i=0; i<=RevivePoints.Length-1; i++) {
			Instantiate(Revive, PathParent.transform.GetChild (RevivePoints [i]).transform.position+ new Vector3(Random.Range(15,-15),0, 00),Quaternion.identity);
		}
	}
}
