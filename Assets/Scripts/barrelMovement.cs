using UnityEngine;

/// <summary>
/// Rolls a plain barrel to the object named "target1", more slowly than the red ones.
/// </summary>
public class barrelMovement : MonoBehaviour
{   
    public GameObject target1 = null;
    float speed;

    
    // Start is called before the first frame update
    void Start()
    {
        transform.Rotate(90,0,90);
        speed = 7;      
        // Lowercase name, unlike "Target2"; renaming the scene object breaks both this lookup and
        // the trigger check.
        target1 = GameObject.Find("target1");
    }

    // Update is called once per frame
    void Update()
    {
        float step = speed * Time.deltaTime; 
        transform.position = Vector3.MoveTowards(transform.position,target1.transform.position, step);
        // Spins 3 degrees per frame, so the roll rate depends on frame rate.
        transform.Rotate(3,0,0);
}
     void OnTriggerEnter(Collider other) {
        // The barrel is destroyed only if the target has a trigger collider it can enter.
        if(other.gameObject.name == "target1"){
            Destroy (this.gameObject);
         }		
	}
}
