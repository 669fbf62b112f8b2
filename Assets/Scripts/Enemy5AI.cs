using UnityEngine;

/// <summary>
/// Same cycle as the other enemies, walking towards Enemy5 until it touches a collider tagged
/// Finish5.
/// </summary>
public class Enemy5AI : MonoBehaviour {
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
        // The attack clip must loop because nothing restarts it after movement stops.
        model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;

        //vind het doelwit
        target = GameObject.Find("Player2").transform;
        // If Enemy5 or Player2 is missing from the scene, Find returns null and Start throws here
        // or above.
        attackPosition = GameObject.Find("Enemy5").transform;
        model.GetComponent<Animation>().Play(moveAnim.name);
    }
    void Update () {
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
        if (hit.gameObject.tag == "Finish5") {
            model.GetComponent<Animation>().Play(attackAnim.name);
            move = false;
        }
    }
}
