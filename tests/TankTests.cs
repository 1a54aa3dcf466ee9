/*
 * Checks that Start brakes the tank fully, that one frame turns it toward the first waypoint and
 * rolls a wheel forward, and that within 3000 frames it comes within 15 units of waypoints 0, 1
 * and 0 again in that order.
 */
using UnityEngine;
using Xunit;

public class TankTests
{
	[Fact]
	public void TankBrakesThenDrivesFromWaypointToWaypointAndWraps()
	{
		var tank = Scene.Tank(new[] { new Vector3(60, 0, 100), new Vector3(0, 0, 200) });
		tank.SendMessage("Start");
		Assert.Equal(Mathf.Infinity, tank.colliders[0].brakeTorque);

		Time.deltaTime = 0.02f;
		tank.SendMessage("Update");
		Assert.True(tank.transform.forward.x > 0);
		Assert.True(tank.wheel[0].up.z > 0);

		int reached = 0;
		for (int frame = 0; frame < 3000 && reached < 3; frame++)
		{
			tank.SendMessage("Update");
			if (Vector3.Distance(tank.transform.position, tank.wayPoints[reached % 2].position) < 15)
				reached++;
		}
		Assert.Equal(3, reached);
	}
}
