using UnityEngine;

/// <summary>
/// Rolls a red barrel to the object named "Target2" and removes it there.
/// </summary>
public class RedBarrelMovement : MonoBehaviour
{   
    public GameObject target2 = null;
    float speed;

    
    // Start is called before the first frame update
    void Start()
    {
        // Turns the barrel on its side before it rolls.
        transform.Rotate(90,0,90);
        speed = 10;      
        // Lookup is by exact name; if no such object exists, Update throws every frame.
        target2 = GameObject.Find("Target2");
    }

    // Update is called once per frame
    void Update()
    {
        float step = speed * Time.deltaTime; 
        transform.position = Vector3.MoveTowards(transform.position,target2.transform.position, step);
        // The spin of 4 degrees per frame is a visual roll only and depends on frame rate, unlike
        // the movement.
        transform.Rotate(4,0,0);
}
     void OnTriggerEnter(Collider other) {
        // The name check is case-sensitive, so it must match the lookup in Start.
        if(other.gameObject.name == "Target2"){
            Destroy (this.gameObject);
         }		
	}
}
