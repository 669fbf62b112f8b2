using UnityEngine;

/// <summary>
/// Walks towards Enemy1 until touching a collider tagged Finish, then loops its attack facing
/// Player2 and emits flames.
/// </summary>
public class Enemy2AI : MonoBehaviour {
    public Transform target;
    public Transform model;

    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public float localSpeed = 4f;

    public Transform attackPosition; //het doelwit van deze NPC
    public Transform posGo;
    public GameObject flame;
    private GameObject spark;
    public bool move = true;

    void Start () {
        //start twee animaties op het laufschema:
        //een laufende en een 'angrijpende'
        model.GetComponent<Animation>()[moveAnim.name].wrapMode = WrapMode.Loop;
        model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;

        //vind het doelwit
        target = GameObject.Find("Player2").transform;
        // Overrides any Inspector value; Find returns null when no object has this name, and
        // .transform then throws.
        attackPosition = GameObject.Find("Enemy1").transform;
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
            // The null check keeps at most one flame alive; flames appear only while a clip named
            // Fire_squat plays.
            if (spark == null && model.GetComponent<Animation>().IsPlaying("Fire_squat")) {
                spark = (GameObject)GameObject.Instantiate(flame, posGo.transform.position, posGo.transform.rotation);
            }
            // A destroyed flame reads as null, so roughly every 0.03 s a fresh one spawns.
            GameObject.Destroy(spark, 0.03f);
        }
    }
    void OnCollisionEnter (Collision hit) {
        //wat gebeurt er als je botst met iets?
        if (hit.gameObject.tag == "Finish") {
            model.GetComponent<Animation>().Play(attackAnim.name);
            move = false;
        }
    }
}
