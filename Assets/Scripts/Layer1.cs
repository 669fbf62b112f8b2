/*
 * Spawns up to three rows of ten randomly chosen prefabs at fixed origin objects, on a repeating
 * timer. Each frame Update copies two static flags from HitBottleCount into secondLayer and
 * thirdLayer, and the timed LaunchBottle reads those copies. As a result, a row appears on the
 * first timer tick after its flag turns true. The first row appears one second after start, and
 * later rows wait up to five seconds. Each row spawns at most once, guarded by its own counter.
 */
using UnityEngine;

public class Layer1 : MonoBehaviour {
	/// <summary>
	/// Origin1 to Origin10 form the first row, Origin11 to Origin20 the second and Origin21 to
	/// Origin30 the third; only their positions are used, and every spawn has identity rotation.
	/// </summary>
	public GameObject Origin1,Origin2,Origin3,Origin4,Origin5,Origin6,Origin7,Origin8,Origin9,Origin10,Origin11,Origin12,Origin13,Origin14,Origin15,Origin16,Origin17,Origin18,Origin19,Origin20,Origin21,Origin22,Origin23,Origin24,Origin25,Origin26,Origin27,Origin28,Origin29,Origin30;
	/// <summary>
	/// Must hold at least 11 entries, since every spawn picks an index from 0 to 10.
	/// </summary>
	public Transform[] prefabs;

	/// <summary>
	/// Each counter starts at 1 and becomes 2 after its row spawns, so the equality checks in
	/// LaunchBottle let each row spawn only once.
	/// </summary>
	private int firstRowCounter= 1;
	private int secondRowCounter= 1;
	private int thirdRowCounter= 1;
	public bool secondLayer;
	public bool thirdLayer;
	public int farBottle;
	// Use this for initialization
	void Start () {
		// LaunchBottle first runs after 1 second, then every 5 seconds while this component is
		// active.
		InvokeRepeating ("LaunchBottle", 1f, 5f);
	}
	
	// Update is called once per frame
	void Update () {
		secondLayer = HitBottleCount.showSecondlayer;
		thirdLayer = HitBottleCount.showThirdlayer;
		if (secondLayer) {
			Debug.Log("success");
		}
	}
	void LaunchBottle () {
		if(firstRowCounter==1){
			// With int arguments Random.Range excludes the upper bound, so the index is 0 to 10;
			// each origin gets its own pick, so a row can repeat a prefab.
			Instantiate(prefabs[Random.Range (0,11)], Origin1.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin2.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin3.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin4.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin5.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin6.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin7.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin8.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin9.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin10.transform.position, Quaternion.identity);
			firstRowCounter ++;
		}
		if (secondLayer && secondRowCounter==1) {
			Instantiate(prefabs[Random.Range (0,11)], Origin11.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin12.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin13.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin14.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin15.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin16.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin17.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin18.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin19.transform.position, Quaternion.identity);
			Instantiate(prefabs[Random.Range (0,11)], Origin20.transform.position, Quaternion.identity);
			secondRowCounter ++;
		}
		if (thirdLayer) {
			// Unlike the spawning, this write sits outside the counter guard, so while thirdLayer
			// holds, 1 is stored under "farBottle" in PlayerPrefs on every tick.
			farBottle =1;
			PlayerPrefs.SetInt("farBottle",farBottle);
			if(thirdRowCounter==1){
				Instantiate(prefabs[Random.Range (0,11)], Origin21.transform.position, Quaternion.identity);
				Instantiate(prefabs[Random.Range (0,11)], Origin22.transform.position, Quaternion.identity);
				Instantiate(prefabs[Random.Range (0,11)], Origin23.transform.position, Quaternion.identity);
				Instantiate(prefabs[Random.Range (0,11)], Origin24.transform.position, Quaternion.identity);
				Instantiate(prefabs[Random.Range (0,11)], Origin25.transform.position, Quaternion.identity);
				Instantiate(prefabs[Random.Range (0,11)], Origin26.transform.position, Quaternion.identity);
				Instantiate(prefabs[Random.Range (0,11)], Origin27.transform.position, Quaternion.identity);
				Instantiate(prefabs[Random.Range (0,11)], Origin28.transform.position, Quaternion.identity);
				Instantiate(prefabs[Random.Range (0,11)], Origin29.transform.position, Quaternion.identity);
				Instantiate(prefabs[Random.Range (0,11)], Origin30.transform.position, Quaternion.identity);
				thirdRowCounter ++;
			}
		}
	}

}
