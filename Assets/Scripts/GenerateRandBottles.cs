/*
 * Spawns one random bottle every 2 s, cycling through 25 spawn points in a fixed, shuffled-looking
 * order. counter3 records which step of the 25-step order runs next and wraps back to 1 after step
 * 25. Each of the 25 origins appears exactly once per cycle. Every step draws its prefab from the
 * whole range 0 to 10, so the spawn point is fixed by the step and the bottle type is random.
 */
using UnityEngine;
            
    public class GenerateRandBottles : MonoBehaviour
    { 
            /// <summary>
            /// Origins supply only a position at spawn time. An unassigned origin throws only when
            /// its step is reached.
            /// </summary>
            public GameObject Origin1;
public GameObject Origin2;
public GameObject Origin3;
public GameObject Origin4;
public GameObject Origin5;
public GameObject Origin6;
public GameObject Origin7;
public GameObject Origin8;
public GameObject Origin9;
public GameObject Origin10;
public GameObject Origin11;
public GameObject Origin12;
public GameObject Origin13;
public GameObject Origin14;
public GameObject Origin15;
public GameObject Origin16;
public GameObject Origin17;
public GameObject Origin18;
public GameObject Origin19;
public GameObject Origin20;
public GameObject Origin21;
public GameObject Origin22;
public GameObject Origin23;
public GameObject Origin24;
public GameObject Origin25;
/// <summary>
/// Random.Range(0, 11) yields 0 to 10, so at least eleven prefabs are needed.
/// </summary>
public Transform[] prefabs;
    /// <summary>
    /// The current step, from 1 to 25. It advances by one per call and is set back to 1 by the
    /// final branch.
    /// </summary>
    int counter3=1;

    // Start is called before the first frame update
        void Start()
        {
            // The first bottle appears at 5 s, and call n runs at 5 + 2(n − 1) s. LaunchBottle is
            // invoked by its string name, so a rename must update this string.
            InvokeRepeating("LaunchBottle",5,2);
            
        }        

        // Update is called once per frame
        void Update()
        {
            
           
            
        }
        
        void LaunchBottle() {

// Only the branch matching counter3 runs. It spawns one bottle and then increments the counter, so
// the order of these branches defines the order in which origins are visited.
if (counter3 == 1) {
Instantiate (prefabs[Random.Range(0, 11)], Origin5.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 2) {
Instantiate (prefabs[Random.Range(0, 11)], Origin11.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 3) {
Instantiate (prefabs[Random.Range(0, 11)], Origin15.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 4) {
Instantiate (prefabs[Random.Range(0, 11)], Origin21.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 5) {
Instantiate (prefabs[Random.Range(0, 11)], Origin25.transform.position, Quaternion.identity);counter3 = counter3 +1;}

else if (counter3 == 6) {
Instantiate (prefabs[Random.Range(0, 11)], Origin2.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 7) {
Instantiate (prefabs[Random.Range(0, 11)], Origin4.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 8) {
Instantiate (prefabs[Random.Range(0, 11)], Origin8.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 9) {
Instantiate (prefabs[Random.Range(0, 11)], Origin12.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 10) {
Instantiate (prefabs[Random.Range(0, 11)], Origin16.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 11) {
Instantiate (prefabs[Random.Range(0, 11)], Origin20.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 12) {
Instantiate (prefabs[Random.Range(0, 11)], Origin24.transform.position, Quaternion.identity);counter3 = counter3 +1;}

else if (counter3 == 13) {
// The steps are grouped, and the third group begins here with the origins not visited in the first
// two groups.
Instantiate (prefabs[Random.Range(0, 11)], Origin10.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 14) {
Instantiate (prefabs[Random.Range(0, 11)], Origin3.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 15) {
Instantiate (prefabs[Random.Range(0, 11)], Origin13.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 16) {
Instantiate (prefabs[Random.Range(0, 11)], Origin9.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 17) {
Instantiate (prefabs[Random.Range(0, 11)], Origin18.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 18) {
Instantiate (prefabs[Random.Range(0, 11)], Origin14.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 19) {
Instantiate (prefabs[Random.Range(0, 11)], Origin17.transform.position, Quaternion.identity);counter3 = counter3 +1;}

else if (counter3 == 20) {
Instantiate (prefabs[Random.Range(0, 11)], Origin1.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 21) {
Instantiate (prefabs[Random.Range(0, 11)], Origin23.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 22) {
Instantiate (prefabs[Random.Range(0, 11)], Origin6.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 23) {
Instantiate (prefabs[Random.Range(0, 11)], Origin7.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 24) {
Instantiate (prefabs[Random.Range(0, 11)], Origin22.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 25) {
// Step 25 runs at 53 s and resets the counter, so step 1 at Origin5 runs again at 55 s, giving a
// 50-second cycle.
Instantiate (prefabs[Random.Range(0, 11)], Origin19.transform.position, Quaternion.identity);counter3 = 1;}

    }
}
