using UnityEngine;

/// <summary>
/// Same walk-then-attack cycle as the other enemies, heading for Enemy4 and stopping on a collider
/// tagged Finish4.
/// </summary>
public class Enemy4AI : MonoBehaviour {
    public Transform target;
    public Transform model;

    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public float localSpeed = 4f;

    public Transform attackPosition; //het doelwit van deze NPC
    public bool move = true;

    void Start () {
        //start twee animaties op het laufschema:
        //een laufende en een 'angrijpende'
        model.GetComponent<Animation>()[moveAnim.name].wrapMode = WrapMode.Loop;
        model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;

        //vind het doelwit
        target = GameObject.Find("Player2").transform;
        attackPosition = GameObject.Find("Enemy4").transform;
        model.GetComponent<Animation>().Play(moveAnim.name);
    }
    void Update () {
        // Forward travel is localSpeed units per second along the model's z axis, e.g. 4 × 0.02 s
        // = 0.08 units per frame.
        if (move) {
            //als de NPC moet bewegen (als deze niets aanvalt)
            //gebruik localSpeed als snelheid langs de voorwaartse as van het model
            Vector3 velocity = model.TransformDirection(0, 0, localSpeed);
            //beweeg de rigidbody
            GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + velocity * Time.deltaTime);
            //kijk naar de pijler waartegen moet worden aangevallen
            this.transform.LookAt(attackPosition.transform.position);
        }
        else {
            //het is tijd om een vijand aan te vallen
            //draai naar hem op basis van de doelvariabele
            this.transform.LookAt(target.transform.position);
        }
    }
    void OnCollisionEnter (Collision hit) {
        //wat gebeurt er als je botst met iets?
        if (hit.gameObject.tag == "Finish4") {
            model.GetComponent<Animation>().Play(attackAnim.name);
            // move is never set back to true here, so the stop is permanent.
            move = false;
        }
    }
}
