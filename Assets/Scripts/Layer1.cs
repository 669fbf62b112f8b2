using UnityEngine;

/// <summary>
/// Spawns three rows of ten bottles at Origin1-30; each row spawns at most once per scene load.
/// </summary>
public class Layer1 : MonoBehaviour {
	public GameObject Origin1,Origin2,Origin3,Origin4,Origin5,Origin6,Origin7,Origin8,Origin9,Origin10,Origin11,Origin12,Origin13,Origin14,Origin15,Origin16,Origin17,Origin18,Origin19,Origin20,Origin21,Origin22,Origin23,Origin24,Origin25,Origin26,Origin27,Origin28,Origin29,Origin30;
	/// <summary>
	/// Needs at least 11 entries: Random.Range(0,11) excludes 11, so indices 0-10 are picked and
	/// any extras are never used.
	/// </summary>
	public Transform[] prefabs;

	/// <summary>
	/// One-shot guards: a row spawns only while its counter is 1, then becomes 2 and is never
	/// reset.
	/// </summary>
	private int counter3= 1;
	private int counter33= 1;
	private int counter333= 1;
	public bool secondLayer;
	public bool thirdLayer;
	public int farBottle;
	// Use this for initialization
	void Start () {
		// First spawn after 1 second, then every 5 seconds, so a later row appears up to 5 seconds
		// after its flag turns true.
		InvokeRepeating ("LaunchBottle", 1f, 5f);
	}
	
	// Update is called once per frame
	void Update () {
		// Copied from the static flags each frame; LaunchBottle only sees these copies.
		secondLayer = HitBottleCount.showSecondlayer;
		thirdLayer = HitBottleCount.showThirdlayer;
		if (secondLayer) {
			// Logs every frame, not once, while the flag stays true.
			Debug.Log("success");
		}
	}
	void LaunchBottle () {
		// The first row needs no flag and spawns on the first tick.
		if(counter3==1){
			Vector3 origin = new Vector3 (Origin1.transform.position.x,Origin1.transform.position.y,Origin1.transform.position.z);
			// Identity rotation ignores the prefab's own rotation. If an origin is unassigned, the
			// exception ends this call before the counter increments, so earlier bottles in the
			// row are spawned again next tick.
			Instantiate(prefabs[Random.Range (0,11)], origin, Quaternion.identity);
			Vector3 origin2 = new Vector3 (Origin2.transform.position.x,Origin2.transform.position.y,Origin2.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin2, Quaternion.identity);
			Vector3 origin3 = new Vector3 (Origin3.transform.position.x,Origin3.transform.position.y,Origin3.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin3, Quaternion.identity);
			Vector3 origin4 = new Vector3 (Origin4.transform.position.x,Origin4.transform.position.y,Origin4.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin4, Quaternion.identity);
			Vector3 origin5 = new Vector3 (Origin5.transform.position.x,Origin5.transform.position.y,Origin5.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin5, Quaternion.identity);
			Vector3 origin6 = new Vector3 (Origin6.transform.position.x,Origin6.transform.position.y,Origin6.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin6, Quaternion.identity);
			Vector3 origin7 = new Vector3 (Origin7.transform.position.x,Origin7.transform.position.y,Origin7.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin7, Quaternion.identity);
			Vector3 origin8 = new Vector3 (Origin8.transform.position.x,Origin8.transform.position.y,Origin8.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin8, Quaternion.identity);
			Vector3 origin9 = new Vector3 (Origin9.transform.position.x,Origin9.transform.position.y,Origin9.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin9, Quaternion.identity);
			Vector3 origin10 = new Vector3 (Origin10.transform.position.x,Origin10.transform.position.y,Origin10.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin10, Quaternion.identity);
			counter3 ++;
		}
		// Depends only on secondLayer, so this row can spawn alongside or after the third.
		if (secondLayer && counter33==1) {
			Vector3 origin11 = new Vector3 (Origin11.transform.position.x,Origin11.transform.position.y,Origin11.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin11, Quaternion.identity);
			Vector3 origin12 = new Vector3 (Origin12.transform.position.x,Origin12.transform.position.y,Origin12.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin12, Quaternion.identity);
			Vector3 origin13 = new Vector3 (Origin13.transform.position.x,Origin13.transform.position.y,Origin13.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin13, Quaternion.identity);
			Vector3 origin14 = new Vector3 (Origin14.transform.position.x,Origin14.transform.position.y,Origin14.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin14, Quaternion.identity);
			Vector3 origin15 = new Vector3 (Origin15.transform.position.x,Origin15.transform.position.y,Origin15.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin15, Quaternion.identity);
			Vector3 origin16 = new Vector3 (Origin16.transform.position.x,Origin16.transform.position.y,Origin16.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin16, Quaternion.identity);
			Vector3 origin17 = new Vector3 (Origin17.transform.position.x,Origin17.transform.position.y,Origin17.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin17, Quaternion.identity);
			Vector3 origin18 = new Vector3 (Origin18.transform.position.x,Origin18.transform.position.y,Origin18.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin18, Quaternion.identity);
			Vector3 origin19 = new Vector3 (Origin19.transform.position.x,Origin19.transform.position.y,Origin19.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin19, Quaternion.identity);
			Vector3 origin20 = new Vector3 (Origin20.transform.position.x,Origin20.transform.position.y,Origin20.transform.position.z);
			Instantiate(prefabs[Random.Range (0,11)], origin20, Quaternion.identity);
			counter33 ++;
		}
		// Saved on every tick while the flag holds, not once; PlayerPrefs keeps it across
		// sessions, and the only value ever written is 1.
		if (thirdLayer) {
			farBottle =1;
			PlayerPrefs.SetInt("farBottle",farBottle);
			// Guarded separately, so the save above keeps repeating after this row has spawned.
			if(counter333==1){
				Vector3 origin21 = new Vector3 (Origin21.transform.position.x,Origin21.transform.position.y,Origin21.transform.position.z);
				Instantiate(prefabs[Random.Range (0,11)], origin21, Quaternion.identity);
				Vector3 origin22 = new Vector3 (Origin22.transform.position.x,Origin22.transform.position.y,Origin22.transform.position.z);
				Instantiate(prefabs[Random.Range (0,11)], origin22, Quaternion.identity);
				Vector3 origin23 = new Vector3 (Origin23.transform.position.x,Origin23.transform.position.y,Origin23.transform.position.z);
				Instantiate(prefabs[Random.Range (0,11)], origin23, Quaternion.identity);
				Vector3 origin24 = new Vector3 (Origin24.transform.position.x,Origin24.transform.position.y,Origin24.transform.position.z);
				Instantiate(prefabs[Random.Range (0,11)], origin24, Quaternion.identity);
				Vector3 origin25 = new Vector3 (Origin25.transform.position.x,Origin25.transform.position.y,Origin25.transform.position.z);
				Instantiate(prefabs[Random.Range (0,11)], origin25, Quaternion.identity);
				Vector3 origin26 = new Vector3 (Origin26.transform.position.x,Origin26.transform.position.y,Origin26.transform.position.z);
				Instantiate(prefabs[Random.Range (0,11)], origin26, Quaternion.identity);
				Vector3 origin27 = new Vector3 (Origin27.transform.position.x,Origin27.transform.position.y,Origin27.transform.position.z);
				Instantiate(prefabs[Random.Range (0,11)], origin27, Quaternion.identity);
				Vector3 origin28 = new Vector3 (Origin28.transform.position.x,Origin28.transform.position.y,Origin28.transform.position.z);
				Instantiate(prefabs[Random.Range (0,11)], origin28, Quaternion.identity);
				Vector3 origin29 = new Vector3 (Origin29.transform.position.x,Origin29.transform.position.y,Origin29.transform.position.z);
				Instantiate(prefabs[Random.Range (0,11)], origin29, Quaternion.identity);
				Vector3 origin30 = new Vector3 (Origin30.transform.position.x,Origin30.transform.position.y,Origin30.transform.position.z);
				Instantiate(prefabs[Random.Range (0,11)], origin30, Quaternion.identity);
				counter333 ++;
			}
		}
	}

}
