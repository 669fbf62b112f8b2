using UnityEngine;

/// <summary>
/// One point of the opponent car's route. Its collider is the trigger that the car passes; next is
/// the following waypoint, and the route's first one has isStart set in the Inspector.
/// </summary>
public class WayPoint : MonoBehaviour
{
	public static WayPoint start;
	public WayPoint next;
	public bool isStart;

	void Awake()
	{
		// Set before the cars' Start reads it.
		if (isStart)
			start = this;
	}

	/// <summary>
	/// Within 10 units of this waypoint, the distance at which AI_Script's ResetCar counts the car as
	/// there, the car already steers at the next one.
	/// </summary>
	public virtual Vector3 CalculateTargetPosition(Vector3 position)
	{
		if (Vector3.Distance(position, transform.position) < 10)
			return next.transform.position;
		return transform.position;
	}

	public virtual Quaternion CalculateTargetRotation(Vector3 position)
	{
		return Quaternion.LookRotation(transform.position - position);
	}

	public virtual Quaternion CalculateTargetRotation2(Vector3 position)
	{
		return Quaternion.LookRotation(next.transform.position - position);
	}
}
