/*
 * Builds a three-waypoint route with an AI_Script car whose four wheels are child objects, then
 * sends the car the collision, trigger and race messages by hand. Race must run before each case,
 * because it fills the car, waypoint and wheel fields that the helpers use. Contact fakes a wheel
 * touching the ground and Facing checks which way the car points. The expected wheel angles trace
 * back to the route geometry.
 */
using UnityEngine;
using Xunit;

public class CarTests : EngineTest
{
	/// <summary>
	/// Set inside Race's scene builder; null until Race has run.
	/// </summary>
	AI_Script car;
	WayPoint a, b, c;
	/// <summary>
	/// The front-left wheel, whose local y angle shows the steering.
	/// </summary>
	Transform wheel;

	static WayPoint Way(string name, float x, float z)
	{
		GameObject g = Obj(name, x, 0, z);
		// The collider is what lets the waypoint be passed to OnTriggerEnter.
		g.AddComponent<Collider>();
		return g.AddComponent<WayPoint>();
	}

	Transform Wheel(string name, float x, float z)
	{
		GameObject g = Obj(name, x, 0, z);
		g.AddComponent<Collider>();
		// Parented to the car, so its local rotation is the steering angle relative to the car
		// body.
		g.transform.parent = car.transform;
		return g.transform;
	}

	// A route A (40, 40), B (40, 100), C (45, 130) ahead of a car at the origin facing +z.
	void Race()
	{
		// Waypoints are built in the order C, B, A because each link needs its successor to exist
		// already.
		Play(() =>
		{
			c = Way("C", 45, 130);
			b = Way("B", 40, 100);
			a = Way("A", 40, 40);
			a.next = b;
			b.next = c;
			a.isStart = true;
			GameObject body = Obj("car");
			body.AddComponent<Rigidbody>();
			car = body.AddComponent<AI_Script>();
			car.frontLeftWheel = wheel = Wheel("FL", -1, 1);
			car.frontRightWheel = Wheel("FR", 1, 1);
			car.backLeftWheel = Wheel("BL", -1, -1);
			car.backRightWheel = Wheel("BR", 1, -1);
			// The player car stands 3 units to the +x side of the AI car.
			car.PlayerCar = Obj("player", 3);
			car.PlayerCar.AddComponent<Rigidbody>();
		});
	}

	void Contact(Transform touching)
	{
		// The contact point lies on the given wheel's collider, which is how the car tells which
		// wheel touches.
		car.gameObject.SendMessage("OnCollisionStay", new Collision(a.collider, new ContactPoint(touching.GetComponent<Collider>())));
		EngineHost.Frame();
	}

	/// <summary>
	/// Passes when the forward vector and the unit vector towards the target differ by at most
	/// 0.01.
	/// </summary>
	static void Facing(Vector3 target, Transform t) { Near(0, (t.forward - (target - t.position).normalized).magnitude, 0.01f); }

	[Fact]
	public void SteersClampedAndPushesOnlyAfterAWheelContactBrakingOnSharpFastTurns()
	{
		Race();
		// A lies 45 degrees to the right (atan(40 / 40)), so the wheel stopping at 25 degrees
		// shows the clamp.
		Near(25, wheel.localEulerAngles.y, 0.01f);
		EngineHost.Run(0.5f);
		// Without a wheel contact the car gets no push, however long it runs.
		Assert.Equal(0, car.rigidbody.velocity.magnitude);
		Contact(wheel);
		EngineHost.Run(0.5f);
		Near(2.4f, car.rigidbody.velocity.z, 0.001f);
		Contact(car.backRightWheel);
		// A contact by another wheel raises the forward speed again, from 2.4 to 4.8.
		Near(4.8f, car.rigidbody.velocity.z, 0.001f);
		Assert.Equal(0, car.rigidbody.drag);
		car.rigidbody.velocity = new Vector3(0, 0, 20);
		// Passing A makes B the target while the car runs at 20, which is the sharp, fast case.
		car.gameObject.SendMessage("OnTriggerEnter", a.collider);
		Contact(wheel);
		// A drag of 4 is the braking; the next frame without contact drops it back to 0.
		Assert.Equal(4, car.rigidbody.drag);
		EngineHost.Frame();
		Assert.Equal(0, car.rigidbody.drag);
	}

	[Fact]
	public void PassingItsWaypointMovesOnAndASlowCarTurnsTowardsItThreeSecondsLater()
	{
		Race();
		// B is not the car's current waypoint, so passing it changes nothing.
		car.gameObject.SendMessage("OnTriggerEnter", b.collider);
		EngineHost.Frame();
		Near(25, wheel.localEulerAngles.y, 0.01f);
		car.gameObject.SendMessage("OnTriggerEnter", a.collider);
		EngineHost.Frame();
		// With B now the target the steer is atan(40 / 100) = 21.8 degrees, below the clamp.
		Near(21.8f, wheel.localEulerAngles.y, 0.01f);
		// For about three seconds the body keeps facing +z; by 3.1 seconds it has turned towards
		// B.
		EngineHost.Run(2.9f);
		Facing(car.transform.position + Vector3.forward, car.transform);
		EngineHost.Run(0.2f);
		Facing(b.transform.position, car.transform);
		// Within 10 units of B the car steers at, and turns towards, the next waypoint.
		car.transform.position = new Vector3(40, 0, 92);
		car.transform.rotation = Quaternion.identity;
		EngineHost.Frame();
		// From (40, 0, 92) C is at dx 5, dz 38, so the steer is atan(5 / 38) = 7.5 degrees.
		Near(7.5f, wheel.localEulerAngles.y, 0.01f);
		EngineHost.Run(3.1f);
		Facing(c.transform.position, car.transform);
	}

	[Fact]
	public void ShovesThePlayerCarAsideAndAnswersTheRaceMessages()
	{
		Race();
		GameObject side = Obj("FL_Collider");
		// A collider from an object with another name leaves the player car alone.
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(a.collider));
		Assert.Equal(0, car.PlayerCar.rigidbody.velocity.magnitude);
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(side.AddComponent<Collider>()));
		// The player car stands at +x, so the push sends it further to +x and forward.
		Assert.Equal((8f, 5f), (car.PlayerCar.rigidbody.velocity.x, car.PlayerCar.rigidbody.velocity.z));
		GameObject other = Obj("other", -3);
		other.AddComponent<Rigidbody>();
		// getPlayerCar swaps the car that gets shoved; the new one is on the -x side and is pushed
		// the other way.
		car.gameObject.SendMessage("getPlayerCar", other);
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(side.collider));
		Assert.Equal((-10f, 5f), (other.rigidbody.velocity.x, other.rigidbody.velocity.z));
		EngineHost.Run(2);
		car.gameObject.SendMessage("FinishTime");
		// The finish time is expected to be one second less than the current time, within 0.03.
		Near(Time.time - 1, AI_Script.RaceFinishTime, 0.03f);
		car.rigidbody.velocity = new Vector3(0, 0, 5);
		car.gameObject.SendMessage("stopCar");
		Assert.Equal(0, car.rigidbody.velocity.magnitude);
		// stopCar halts the car and turns its gravity off.
		Assert.False(car.rigidbody.useGravity);
	}
}
