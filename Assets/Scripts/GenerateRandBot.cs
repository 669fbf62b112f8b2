/*
 * Spawns one bottle every 2 s by stepping through a fixed 30-step script, where each step names a
 * spawn point and a prefab index range. counter3 holds the position in the script and wraps from
 * 30 back to 1, so the pattern repeats forever. Most steps draw from indices 4 to 10 or from 0 to
 * 3, which splits prefabs into two groups by where the bottle appears. Start also publishes
 * level2FarBottle through PlayerPrefs before the timer begins.
 */
using UnityEngine;
            
    public class GenerateRandBot : MonoBehaviour
        { 
          /// <summary>
          /// Origins are used only for their position at spawn time. An unassigned origin throws
          /// only when the step that names it runs, not at Start.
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
    public GameObject Origin26;
    public GameObject Origin27;
    public GameObject Origin28;
    public GameObject Origin29;
    public GameObject Origin30;
    /// <summary>
    /// The 4..10 ranges need at least eleven entries, and the 0..3 ranges use only the first four.
    /// </summary>
    public Transform[] prefabs;
    /// <summary>
    /// Being public, this would show an Inspector value, but Start overwrites it with 1 before
    /// anything reads it.
    /// </summary>
    public int level2FarBottle;
    /// <summary>
    /// Holds the script step from 1 to 30 that the next LaunchBottle call will run, and persists
    /// across calls.
    /// </summary>
    int counter3=1;

    // Start is called before the first frame update
        void Start()
        {
// The value is assigned first and then stored under the key "level2FarBottle", so any code reading
// that PlayerPrefs key sees 1 once this component has started.
level2FarBottle=1;
   
       PlayerPrefs.SetInt("level2FarBottle",level2FarBottle);
            // Call n runs at 5 + 2(n − 1) seconds, so step 30 runs at 63 s and step 1 runs again
            // at 65 s, giving one 60-second cycle. LaunchBottle is found by name.
            InvokeRepeating("LaunchBottle",5,2);
        }        

        // Update is called once per frame
        void Update()
        {
            
           
            
        }
        
        void LaunchBottle() {
            // Exactly one branch matches per call, so each call spawns a single bottle and
            // advances the counter by one. For example, counter3 = 4 spawns a prefab from indices
            // 0 to 3 at Origin21 and leaves counter3 at 5.
            if (counter3 == 1) {
Instantiate (prefabs[Random.Range(4, 11)], Origin5.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 2) {
Instantiate (prefabs[Random.Range(4, 11)], Origin11.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 3) {
Instantiate (prefabs[Random.Range(4, 11)], Origin15.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 4) {
Instantiate (prefabs[Random.Range(0, 4)], Origin21.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 5) {
Instantiate (prefabs[Random.Range(0, 4)], Origin25.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 6) {
Instantiate (prefabs[Random.Range(0, 4)], Origin30.transform.position, Quaternion.identity);counter3 = counter3 +1;}


else if (counter3 == 7) {
Instantiate (prefabs[Random.Range(4, 11)], Origin4.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 8) {
Instantiate (prefabs[Random.Range(4, 11)], Origin8.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 9) {
Instantiate (prefabs[Random.Range(4, 11)], Origin12.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 10) {
Instantiate (prefabs[Random.Range(4, 11)], Origin16.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 11) {
Instantiate (prefabs[Random.Range(4, 11)], Origin20.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 12) {
Instantiate (prefabs[Random.Range(0, 4)], Origin24.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 13) {
Instantiate (prefabs[Random.Range(0, 4)], Origin28.transform.position, Quaternion.identity);counter3 = counter3 +1;}

else if (counter3 == 14) {
Instantiate (prefabs[Random.Range(4, 11)], Origin3.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 15) {
Instantiate (prefabs[Random.Range(4, 11)], Origin6.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 16) {
Instantiate (prefabs[Random.Range(4, 11)], Origin9.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 17) {
Instantiate (prefabs[Random.Range(4, 11)], Origin18.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 18) {
Instantiate (prefabs[Random.Range(0, 4)], Origin21.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 19) {
Instantiate (prefabs[Random.Range(0, 4)], Origin27.transform.position, Quaternion.identity);counter3 = counter3 +1;}

else if (counter3 == 20) {
// This is the only step that draws from the full 0 to 10 range, so it can produce a prefab from
// either group.
Instantiate (prefabs[Random.Range(0, 11)], Origin1.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 21) {
Instantiate (prefabs[Random.Range(4, 11)], Origin2.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 22) {
Instantiate (prefabs[Random.Range(4, 11)], Origin6.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 23) {
Instantiate (prefabs[Random.Range(4, 11)], Origin7.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 24) {
Instantiate (prefabs[Random.Range(4, 11)], Origin11.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 25) {
Instantiate (prefabs[Random.Range(4, 11)], Origin17.transform.position, Quaternion.identity);counter3 = counter3 +1;}

else if (counter3 == 26) {
Instantiate (prefabs[Random.Range(4, 11)], Origin13.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 27) {
Instantiate (prefabs[Random.Range(4, 11)], Origin14.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 28) {
Instantiate (prefabs[Random.Range(4, 11)], Origin19.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 29) {
Instantiate (prefabs[Random.Range(0, 4)], Origin29.transform.position, Quaternion.identity);counter3 = counter3 +1;}
else if (counter3 == 30) {
// The last step resets the counter instead of incrementing it, which is what makes the next call
// start again at step 1 with Origin5.
Instantiate (prefabs[Random.Range(0, 4)], Origin23.transform.position, Quaternion.identity);counter3 = 1;}
    }
}
