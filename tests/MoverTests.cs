/*
 * Tests one frame-driven movement step for several movers and a waypoint-following car, checking
 * positions, facing and waypoint state after simulated time. Helpers on Host set up the objects
 * and advance time.
 */
using UnityEngine;
using Xunit;

public class MoverTests
{
    /// <summary>
    /// Compares each axis to three decimal places, so sine and cosine results can be written
    /// rounded.
    /// </summary>
    static void Near(float x, float y, float z, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 3);
        Assert.Equal(y, actual.y, 3);
        Assert.Equal(z, actual.z, 3);
    }

    [Fact]
    public void Cars_targets_rotors_and_wheels_move_each_frame()
    {
        Host.Fresh();
        TargetForCar car = Host.Add<TargetForCar>("TargetForCar");
        // Yaw of 90 turns forward to +x, so the car's 0.5 offset lies on x only.
        car.transform.rotation = Quaternion.Euler(0, 90, 0);
        TargetForMissionComplelte target = Host.Add<TargetForMissionComplelte>("Target");
        target.speed = 2;
        Host.Wire(target);
        target.target.position = new Vector3(0, 0, 10);
        roter rotor = Host.Add<roter>("Rotor");
        rotor.transform.position = new Vector3(1, 0, 0);
        Host.Wire(rotor);
        Traffic traffic = Host.Add<Traffic>("Traffic");
        traffic.speed = 10;
        traffic.wheel_rotation_speed = 2;
        traffic.wheels = new[] { new GameObject("w0").transform, new GameObject("w1").transform, new GameObject("w2").transform, new GameObject("w3").transform };
        Host.Run(0.5f);
        Near(0.5f, 0, 0, car.transform.position);
        Near(0, 0, 1, target.transform.position);
        // This is (1,0,0) turned 100 degrees about y, still at distance 1 from the origin.
        Near(-0.1736f, 0, -0.9848f, rotor.transform.position);
        // A forward of (0, -sin 10°, cos 10°) is each wheel pitched 10 degrees.
        Assert.All(traffic.wheels, wheel => Near(0, -0.1736f, 0.9848f, wheel.forward));
    }

    [Fact]
    public void Traffic_car_turns_toward_each_waypoint_and_starts_again_after_the_last()
    {
        Host.Fresh();
        trafic car = Host.Add<trafic>("Car");
        car.speed = 4;
        Host.Wire(car);
        GameObject first = Host.Tagged("way"), last = Host.Tagged("way");
        first.transform.position = new Vector3(0, 0, 10);
        last.transform.position = new Vector3(10, 0, 1);
        first.transform.SetParent(car.waypoints);
        last.transform.SetParent(car.waypoints);
        Host.Run(0.25f);
        Near(0, 0, 1, car.transform.position);
        Near(0, 0, 1, car.transform.forward);

        Host.Trigger(car, first);
        Assert.Equal(1, car.i);
        Assert.False(first.activeSelf);
        Host.Run(0.25f);
        // (sin 0.5, 0, cos 0.5): the car has turned 0.5 radians toward the second waypoint.
        Near(0.4794f, 0, 0.8776f, car.transform.forward);

        Host.Trigger(car, last);
        // After the last waypoint the index wraps to 0, and the first waypoint is shown again.
        Assert.Equal(0, car.i);
        Assert.Equal((true, false), (first.activeSelf, last.activeSelf));
        // The last waypoint stays hidden through 0.75 and is shown again after 0.25 more.
        Host.Run(0.75f);
        Assert.False(last.activeSelf);
        Host.Run(0.25f);
        Assert.True(last.activeSelf);
    }
}
