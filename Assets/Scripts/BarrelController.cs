/*
 * Spawns barrels on two timers: each tick picks a random spawn point from one origin array and
 * clones a prefab from a fixed slice of prefabs there, with no rotation.
 */
using UnityEngine;

public class BarrelController : MonoBehaviour
{ 
    public GameObject[] origins;
     public GameObject[] origins2;
     public Transform[] prefabs;
   
    // Start is called before the first frame update
    void Start()
    {

        // Both timers repeat every 3 s, offset by one second, so the calls come at 5, 8, 11 s and
        // 6, 9, 12 s.
        InvokeRepeating("LaunchDrum",5,3);
        InvokeRepeating("LaunchRedDrum",6,3);
    }        

    // Update is called once per frame
    void Update()
    {
        
       
        
    }
    
    void LaunchDrum() {
        int chance = Random.Range (0, origins.Length);
        Instantiate (prefabs[Random.Range(0, 2)], origins[chance].transform.position, Quaternion.identity);
    }
    
    void LaunchRedDrum() {
        int chance = Random.Range (0, origins2.Length);
        // The integer Random.Range excludes its upper bound, so only indices 2 or 3 come out here
        // (0 or 1 in LaunchDrum); prefabs needs at least four entries.
        Instantiate (prefabs[Random.Range(2, 4)], origins2[chance].transform.position, Quaternion.identity);
    }
}
