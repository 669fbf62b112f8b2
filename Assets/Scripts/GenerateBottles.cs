/*
 * Fills 25 fixed spawn points with bottles in one burst, with each point getting an independently
 * chosen random prefab. Start schedules LaunchBottle by name, and counter3 makes only the first
 * call do anything. That first call comes 5 s after Start. Every later call, every 5 s, finds the
 * counter past 1 and returns without spawning, so the scene gets exactly one set of 25 bottles.
 */
using UnityEngine;
            
    public class GenerateBottles : MonoBehaviour
    { 
            /// <summary>
            /// Spawn points are read only for their world position at the moment of the burst.
            /// Moving one afterwards does not move a bottle that has already spawned, and an
            /// unassigned origin throws during the burst.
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
/// Random.Range(0, 11) with ints yields 0 to 10, so this array must hold at least eleven entries or
/// the burst throws partway through.
/// </summary>
public Transform[] prefabs;
    /// <summary>
    /// Acts as a once-only flag: it starts at 1, is raised to 2 after the burst, and is never reset
    /// here.
    /// </summary>
    int counter3=1;
    // Start is called before the first frame update
        void Start()
        {
            // The first call comes after 5 s and then repeats every 5 s. The method is found by
            // its string name, so renaming LaunchBottle requires changing this string too.
            InvokeRepeating("LaunchBottle",5,5);

        }        

        // Update is called once per frame
        void Update()
        {
        
        }
        
        void LaunchBottle() {

// Each Instantiate draws its own random index, so neighbouring origins can get the same prefab or
// different ones. The clones keep the prefab's own rotation only if it is identity, since
// Quaternion.identity is passed.
if (counter3 == 1) { Instantiate (prefabs[Random.Range(0, 11)], Origin1.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin2.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin3.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin4.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin5.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin6.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin7.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin8.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin9.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin10.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin11.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin12.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin13.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin14.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin15.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin16.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin17.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin18.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin19.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin20.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin21.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin22.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin23.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin24.transform.position, Quaternion.identity);
Instantiate (prefabs[Random.Range(0, 11)], Origin25.transform.position, Quaternion.identity);

// Raising the counter here, inside the if, is what turns every later timer call into a no-op.
counter3 = counter3 +1;}

        

    }
}
