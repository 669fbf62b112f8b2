/*
 * Drives a computer-controlled car along a chain of WayPoint objects using Rigidbody forces.
 * FixedUpdate asks the active waypoint for a target point and passes it to
 * UpdateWithTargetPosition, which steers the front wheels and pushes only while OnCollisionStay
 * has reported wheel contact. OnTriggerEnter advances to the next waypoint and re-arms the forward
 * raycasts in Update, which toggle offRoute. Update also starts ResetCar whenever speed drops
 * under 4.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AI_Script : MonoBehaviour
{
	public Transform frontLeftWheel;
	public Transform frontRightWheel;
	public Transform backLeftWheel;
	public Transform backRightWheel;
	public GameObject PlayerCar;
	public float wheelForce = 120;
	private bool hasWheelContact;
	private float steerMaxAngle = 25;
	private WayPoint activeWayPoint;
	private Transform TempPosition;
	private bool gameFinished;
	[NonSerialized]
	public static int carPosition;
	[NonSerialized]
	public static int position;
	private bool collion;
	private float _originalRotX;
	private float _originalRotZ;
	private bool offRoute;
	private bool reset;
	private int path;
	private int route = 1;
	private bool slow;
	[UnityEngine.HideInInspector]
	public int layerMask = 256;
	private int time;
	private float timeCount;
	[NonSerialized]
	public static float RaceFinishTime;

	public virtual void Start()
	{
		RaceFinishTime = 0;
		position = 0;
		activeWayPoint = WayPoint.start;
		// A pivot-centred mass and a fixed tensor scaled by mass replace the values computed from
		// colliders; the larger Z term resists roll about the forward axis.
		rigidbody.centerOfMass = new Vector3(0, 0, 0);
		rigidbody.inertiaTensorRotation = Quaternion.identity;
		rigidbody.inertiaTensor = new Vector3(1, 1, 2) * rigidbody.mass;
		_originalRotX = transform.rotation.x;
		_originalRotZ = transform.rotation.z;
	}

	public virtual void UpdateWithTargetPosition(Vector3 target)
	{
		if (!gameFinished)
		{
			// Atan2(x, z) of the local target is its signed bearing from the car's forward axis,
			// positive to the right; local (1, 0, 1) gives 45°, clamped to 25.
			var localTarget = transform.InverseTransformPoint(target);
			var angle = Mathf.Atan2(localTarget.x, localTarget.z);
			angle *= Mathf.Rad2Deg;
			angle = Mathf.Clamp(angle, -steerMaxAngle, steerMaxAngle);
			frontLeftWheel.localEulerAngles = new Vector3(0, angle, 0);
			frontRightWheel.localEulerAngles = new Vector3(0, angle, 0);
			// Drag is reset every call and set to 4 only for steering beyond 18° at over 10 units
			// per second, braking into sharp turns.
			rigidbody.drag = 0;
			if (hasWheelContact)
			{
				rigidbody.AddRelativeForce(0, 0, wheelForce);
				if (!(Mathf.Abs(angle) <= 18))
					if (!(rigidbody.velocity.magnitude <= 10))
						rigidbody.drag = 4;
			}
			Debug.DrawLine(transform.position, target);
			// Cleared after use, so the next step drives only if OnCollisionStay reports contact
			// again.
			hasWheelContact = false;
		}
	}

	public virtual void FixedUpdate()
	{
		// time is never assigned in this class and stays 0, so timeCount is seconds since load
		// minus one.
		timeCount = Time.time - time - 1;
		var targetPosition = new Vector3();
		// While offRoute is set, the target stays Vector3.zero, the world origin.
		if (!offRoute)
		{
			targetPosition = activeWayPoint.CalculateTargetPosition(transform.position);
			route = 1;
		}
		UpdateWithTargetPosition(targetPosition);
	}

	public virtual void OnTriggerEnter(Collider triggerWaypoint)
	{
		// Only the active waypoint's trigger advances progress; other triggers are ignored.
		if (activeWayPoint.collider == triggerWaypoint)
		{
			if (!gameFinished)
			{
				reset = true;
				activeWayPoint = activeWayPoint.next;
				// Re-arms the one-shot raycast toggle in Update for the new segment.
				path = 0;
			}
		}
	}

	public virtual void Update()
	{
		Vector3 fwd = transform.forward * 40;
		RaycastHit hit;
		// Each ray starts 0.6 above a front wheel and looks up to 40 units ahead for an object
		// named Body; because both checks require path == 0, offRoute flips at most once per
		// waypoint segment.
		if (Physics.Raycast(new Vector3(frontLeftWheel.transform.position.x, frontLeftWheel.transform.position.y + 0.6f, frontLeftWheel.transform.position.z), fwd, out hit, 40, layerMask)
			&& hit.collider.gameObject.name == "Body" && path == 0)
		{
			if (offRoute)
				offRoute = false;
			else
				offRoute = true;
			path = 1;
		}
		if (Physics.Raycast(new Vector3(frontRightWheel.transform.position.x, frontRightWheel.transform.position.y + 0.6f, frontRightWheel.transform.position.z), fwd, out hit, 40, layerMask)
			&& hit.collider.gameObject.name == "Body" && path == 0)
		{
			if (offRoute)
				offRoute = false;
			else
				offRoute = true;
			path = 1;
		}
		// The check runs every frame, so each frame below speed 4 starts another ResetCar.
		if (!(rigidbody.velocity.magnitude >= 4))
			StartCoroutine_Auto(ResetCar());
	}

	public virtual void OnCollisionStay(Collision collision)
	{
		foreach (ContactPoint contact in collision.contacts) {
			if (contact.thisCollider.transform == frontLeftWheel)
				hasWheelContact = true;
			if (contact.thisCollider.transform == frontRightWheel)
				hasWheelContact = true;
			if (contact.thisCollider.transform == backLeftWheel)
				hasWheelContact = true;
			if (contact.thisCollider.transform == backRightWheel)
				hasWheelContact = true;
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.name == "FL_Collider")
		{
			// The conditions are complementary: a player car at or right of this car in world X
			// gets X velocity 8, otherwise -10; both lose Y velocity and gain 5 on Z.
			if (!(PlayerCar.rigidbody.position.x < rigidbody.position.x))
				PlayerCar.rigidbody.velocity = new Vector3(8, 0, PlayerCar.rigidbody.velocity.z + 5);
			if (!(PlayerCar.rigidbody.position.x >= rigidbody.position.x))
				PlayerCar.rigidbody.velocity = new Vector3(- 10, 0, PlayerCar.rigidbody.velocity.z + 5);
		}
	}

	public virtual IEnumerator ResetCar()
	{
		// Does nothing before the first waypoint is reached; after 3 seconds it rotates with
		// CalculateTargetRotation2 within 10 units of the waypoint, otherwise with
		// CalculateTargetRotation.
		if (reset)
			if (!(Vector3.Distance(transform.position, activeWayPoint.transform.position) >= 10))
			{
				yield return new WaitForSeconds(3f);
				if (route == 1)
					rigidbody.MoveRotation(activeWayPoint.CalculateTargetRotation2(transform.position));
			}
			else
			{
				yield return new WaitForSeconds(3f);
				if (route == 1)
					rigidbody.MoveRotation(activeWayPoint.CalculateTargetRotation(transform.position));
			}
	}

	public virtual void FinishTime()
	{
		RaceFinishTime = timeCount;
	}

	public virtual void stopCar()
	{
		rigidbody.velocity = Vector3.zero;
		gameObject.rigidbody.useGravity = false;
	}

	public virtual void getPlayerCar(GameObject playerSelectedCar)
	{
		// Must be set before any FL_Collider hit, since OnCollisionEnter reads this object's
		// Rigidbody.
		PlayerCar = playerSelectedCar;
	}
}
