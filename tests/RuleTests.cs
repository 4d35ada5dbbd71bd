// The rules that the jobs rest on: wraps, searches, limits, clamps and thresholds.
using UnityEngine;
using Xunit;
using static Game;

public class RuleTests
{
    [Fact]
    public void CarPickerWrapsBothWaysAndFreeFollowsLastCar()
    {
        var game = new Game("levelmenu");
        // From car1, the left arrow wraps back to car7 and sets sayac.car7s.
        game.Run("touch Began solok\nframe");
        Assert.Equal((false, true, true), (Shown("car1"), Shown("car7"), sayac.car7s));
        // From car7, the right arrow wraps to car1, setting car1s and clearing car7s.
        game.Run("touch Began ok\nframe");
        Assert.Equal((true, false, true, false), (Shown("car1"), Shown("car7"), sayac.car1s, sayac.car7s));
        // Free shows the last car picked, car7, instead of the Tractor.
        game.Run("touch Began solok\nframe\ntouch Ended free\nframe\nframe");
        Assert.Equal((false, true), (Shown("Tractor"), Shown("car7")));
    }

    [Fact]
    public void GearSearchTakesLowestGearUpAndHighestGearDown()
    {
        var game = new Game("free");
        var car = Get<CarControl>("Tractor");
        // The touch at 640,360 holds no pedal, so between frames only the wheel rpm values change.
        game.Run("set Wheel_FL WheelCollider.rpm 1000\nset Wheel_FR WheelCollider.rpm 1000\nset Wheel_RL WheelCollider.rpm 1000\ntouch Stationary 640,360\nframe");
        Assert.Equal(1, car.CurrentGear);
        // With 5000 on the rear left and 1200 on the fronts, the gear stays at 1.
        game.Run("set Wheel_FL WheelCollider.rpm 1200\nset Wheel_FR WheelCollider.rpm 1200\nset Wheel_RL WheelCollider.rpm 5000\ntouch Stationary 640,360\nframe");
        Assert.Equal(1, car.CurrentGear);
        // At 2500 it goes straight from 1 to 3 in a single frame.
        game.Run("set Wheel_RL WheelCollider.rpm 2500\ntouch Stationary 640,360\nframe");
        Assert.Equal(3, car.CurrentGear);
        // With all three wheels at 800, it comes down to 2, not to 1.
        game.Run("set Wheel_FL WheelCollider.rpm 800\nset Wheel_FR WheelCollider.rpm 800\nset Wheel_RL WheelCollider.rpm 800\ntouch Stationary 640,360\nframe");
        Assert.Equal(2, car.CurrentGear);
    }

    [Fact]
    public void SpeedAboveLimitCutsTorque()
    {
        var game = new Game("free");
        // After a gear tap, 41.6 along z (41.6 × 3.6 = 149.76) still gives 150 at the rear.
        game.Run("touch Began vites\nframe\nset Tractor Rigidbody.velocity 0,0,41.6\ntouch Stationary GasPedal\nframe");
        Assert.Equal(150, Wheel("Wheel_RL").motorTorque);
        // A velocity of 0,30,30 has a length of about 42.43, or about 152.7 after × 3.6, and cuts
        // both rear wheels to 0; the upward part counts toward the length.
        game.Run("set Tractor Rigidbody.velocity 0,30,30\ntouch Stationary GasPedal\nframe");
        Assert.Equal((0f, 0f), (Wheel("Wheel_RL").motorTorque, Wheel("Wheel_RR").motorTorque));
        var drift = Free(car: 6);
        // The sixth car at 42 along x, which is 151.2 by the same factor, loses torque on all four
        // wheels.
        drift.Run("touch Stationary GasPedal\nframe\nset car6 Rigidbody.velocity 42,0,0\ntouch Stationary GasPedal\nframe");
        Assert.All(new[] { "Wheel_FL6", "Wheel_FR6", "Wheel_RL6", "Wheel_RR6" }, w => Assert.Equal(0, Wheel(w).motorTorque));
    }

    [Fact]
    public void SteeringWheelClampsAndTurnsBack()
    {
        var game = Free(wheel: true);
        game.Run("touch Began 254,144\nframe");
        // Three turns through the six points around 154,144 drive the tilt to its clamp of 1.
        foreach (var _ in new[] { 1, 2, 3 })
            foreach (var point in new[] { "254,44", "54,44", "54,144", "54,244", "254,244", "254,144" })
                game.Run($"touch Moved {point}\nframe");
        var wheel = Get<DireksiyonAndroid>("Direksiyon");
        Assert.Equal(1, wheel.EgimiAl());
        // Six turns the other way stop at -1 and go no further.
        foreach (var _ in new[] { 1, 2, 3, 4, 5, 6 })
            foreach (var point in new[] { "254,244", "54,244", "54,144", "54,44", "254,44", "254,144" })
                game.Run($"touch Moved {point}\nframe");
        Assert.Equal(-1, wheel.EgimiAl());
        game.Run("touch Ended 254,144\nframe\nframe 10");
        // -460 / 500 = -0.92, which is 0.08 back from -1 after the release and eleven frames.
        Assert.Equal(-460 / 500f, wheel.EgimiAl(), 5);
    }

    [Fact]
    public void JoystickClampsToRadiusAndDynamicStickStartsOnRightHalf()
    {
        var game = new Game("free");
        var stick = Get<Joystick>("KameraRig");
        // A pull of 364 pixels downward clamps to -1 on y.
        game.Run("touch Began 1164,464\nframe\ntouch Moved 1164,100\nframe");
        Assert.Equal(new Vector2(0, -1), stick.sonuc);
        var dynamic = new Game("free");
        // The new Game rebuilds the scene, so the stick is fetched again.
        stick = Get<Joystick>("KameraRig");
        // With dinamikKonumlandir on, a touch that begins at 300,400 doesn't take the stick, but
        // one that begins at 900,400 does, and 64 pixels reads as 0.5.
        dynamic.Run("set KameraRig Joystick.dinamikKonumlandir true\ntouch Began 300,400\nframe\ntouch Moved 364,400\nframe");
        Assert.Equal(Vector2.zero, stick.sonuc);
        dynamic.Run("touch Ended 364,400\nframe\ntouch Began 900,400\nframe\ntouch Moved 964,400\nframe");
        Assert.Equal(new Vector2(0.5f, 0), stick.sonuc);
    }

    [Fact]
    public void LevelLocksOpenAtTheirValueAndCloseAtZero()
    {
        // Each level opens when its saved value equals its own number, and all of them lock again
        // at 0.
        var levels = new[] { 10, 20, 30, 40, 3 };
        foreach (var level in levels) PlayerPrefs.SetInt("SavedLevel" + level, level);
        new Game("levelmenu").Run("frame");
        Assert.All(levels, level => Assert.Equal((true, false), (Shown("play" + level), Shown("lock" + level))));
        foreach (var level in levels) PlayerPrefs.SetInt("SavedLevel" + level, 0);
        new Game("levelmenu").Run("frame");
        Assert.All(levels, level => Assert.Equal((false, true), (Shown("play" + level), Shown("lock" + level))));
    }

    [Fact]
    public void AntiRollBarPushesOnlyGroundedWheel()
    {
        var game = new Game("free");
        // Raised to y 2, the front right wheel is out of reach, so it gets no push, and the front
        // left alone gets 2500 upward; three forces are added in all.
        game.Run("set Wheel_FR Transform.position 0.8,2,1.3\nframe");
        var forces = Get<Rigidbody>("Tractor").addedForces;
        Assert.Equal(3, forces.Count);
        Near(new Vector3(0, 2500, 0), forces[0].force);
        Near(new Vector3(-0.8f, 0.5f, 1.3f), forces[0].position);
    }
}
