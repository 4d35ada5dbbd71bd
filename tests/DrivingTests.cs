// One test a driving job of ../shared/JOBS.md, each with a harmless mistake that its code checks for.
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Each test starts its own Game, whose constructor clears the scripts' public static fields, so no
/// test sees another test's gear, car or steering choice; the asserts read components straight off
/// the named scene objects.
/// </summary>
public class DrivingTests
{
    [Fact]
    public void GasReversesUntilGearTapThenDrivesRearWheels()
    {
        var game = new Game("free");
        // A held touch at 1210,300 lands on no pedal, so the rear wheels get no torque.
        game.Run("touch Stationary 1210,300\nframe");
        Assert.Equal(0, Wheel("Wheel_RL").motorTorque);
        game.Run("touch Stationary GasPedal\nframe");
        // Before any gear tap, held gas drives backwards: both rear wheels take -150, and the
        // front left also carries a brake torque of 90.
        Assert.Equal((-150f, -150f, 90f), (Wheel("Wheel_RL").motorTorque, Wheel("Wheel_RR").motorTorque, Wheel("Wheel_FL").brakeTorque));
        // Only the Began touch on vites changes the gear; gas held in the next frame then gives
        // +150 at the rear, while the front wheels get neither drive nor brake.
        game.Run("touch Began vites\nframe\ntouch Stationary GasPedal\nframe");
        Assert.Equal((150f, 0f, 0f), (Wheel("Wheel_RL").motorTorque, Wheel("Wheel_FL").motorTorque, Wheel("Wheel_FR").brakeTorque));
        game.Run("touch Stationary BrakePedal\nframe");
        // Held brake puts 850 on each rear wheel.
        Assert.Equal((850f, 850f), (Wheel("Wheel_RL").brakeTorque, Wheel("Wheel_RR").brakeTorque));
        // Lifting the touch away at 5,5 clears both torques, and with the car at rest "Finished"
        // is shown.
        game.Run("touch Ended 5,5\nframe");
        Assert.Equal((0f, 0f), (Wheel("Wheel_RL").brakeTorque, Wheel("Wheel_RL").motorTorque));
        Assert.True(Shown("Finished"));
        // The front wheels spin at rpm 250 and the body moves at 10 along z, while the touch at
        // 640,360 holds no pedal.
        game.Run("set Wheel_FL WheelCollider.rpm 250\nset Wheel_FR WheelCollider.rpm 250\nset Wheel_FR WheelCollider.sidewaysSlip 1.6\nset Tractor Rigidbody.velocity 0,0,10\ntouch Stationary 640,360\nframe");
        // Expected pitch traced: 250 * 4 = 1000, and 1000 / 3000 + 0.75 = 1.0833, compared to five
        // places.
        Assert.Equal(250 * 4 / 3000f + 0.75f, Get<AudioSource>("Tractor").pitch, 5);
        // A sideways slip of 1.6 on the front right wheel is enough to enable the Skid sound.
        Assert.True(Get<AudioSource>("Skid").enabled);
        // A velocity of length 10 reads as a Speed of 36, that is 10 × 3.6.
        Assert.Equal(36, Get<CarControl>("Tractor").Speed, 3);
        // "Finished" is hidden while the car moves and comes back once the velocity is set to
        // zero.
        Assert.False(Shown("Finished"));
        game.Run("set Tractor Rigidbody.velocity 0,0,0\nframe");
        Assert.True(Shown("Finished"));
    }

    [Fact]
    public void DriftCarDrivesAllFourWheels()
    {
        // The fifth car drives all four wheels, and it goes forward at +150 without any gear tap.
        var game = Free(car: 5);
        game.Run("touch Stationary GasPedal\nframe");
        Assert.All(new[] { "Wheel_FL5", "Wheel_FR5", "Wheel_RL5", "Wheel_RR5" }, w => Assert.Equal((150f, 0f), (Wheel(w).motorTorque, Wheel(w).brakeTorque)));
        game.Run("touch Stationary BrakePedal\nframe");
        // Its brake puts 1650 on the rear wheels only; the front left stays at 0.
        Assert.Equal((1650f, 1650f, 0f), (Wheel("Wheel_RL5").brakeTorque, Wheel("Wheel_RR5").brakeTorque, Wheel("Wheel_FL5").brakeTorque));
        game.Run("touch Ended 5,5\nframe");
        Assert.All(new[] { "Wheel_FL5", "Wheel_FR5", "Wheel_RL5", "Wheel_RR5" }, w => Assert.Equal(0, Wheel(w).brakeTorque));
        // This uses the tractor's pitch formula with 1 added instead of 0.75: 1000 / 3000 + 1 =
        // 1.3333. A slip of 3 leaves Skid5 off and Blow5 silent.
        game.Run("set Wheel_FL5 WheelCollider.rpm 250\nset Wheel_FR5 WheelCollider.rpm 250\nset Wheel_FR5 WheelCollider.sidewaysSlip 3\ntouch Stationary 640,360\nframe");
        Assert.Equal(250 * 4 / 3000f + 1, Get<AudioSource>("car5").pitch, 5);
        Assert.False(Get<AudioSource>("Skid5").enabled);
        Assert.False(Get<AudioSource>("Blow5").isPlaying);
        // With rpm 1000 on three wheels and a slip of 3.1, Skid5 turns on, the gear settles on 1,
        // and Blow5 plays in that same frame.
        game.Run("set Wheel_FL5 WheelCollider.rpm 1000\nset Wheel_FR5 WheelCollider.rpm 1000\nset Wheel_RL5 WheelCollider.rpm 1000\nset Wheel_FR5 WheelCollider.sidewaysSlip 3.1\ntouch Stationary 640,360\nframe");
        Assert.True(Get<AudioSource>("Skid5").enabled);
        Assert.Equal(1, Get<CarControldrift>("car5").CurrentGear);
        Assert.True(Get<AudioSource>("Blow5").isPlaying);
        game.Run("set car5 Rigidbody.velocity 0,0,10\nframe");
        Assert.Equal(36, Get<CarControldrift>("car5").Speed, 3);
    }

    [Fact]
    public void TouchWheelSteersFrontWheels()
    {
        // Free(wheel: true) switches the on-screen wheel on before the free scene loads.
        var game = Free(wheel: true);
        var wheel = Get<DireksiyonAndroid>("Direksiyon");
        // A touch that begins at 600,244 doesn't take hold of the wheel, so moving it leaves the
        // tilt at 0.
        game.Run("touch Began 600,244\nframe\ntouch Moved 254,144\nframe");
        Assert.Equal(0, wheel.EgimiAl());
        // Beginning at 154,244 instead, the same move to 254,144 gives a tilt of 0.18.
        game.Run("touch Began 154,244\nframe\ntouch Moved 254,144\nframe");
        Assert.Equal(0.18f, wheel.EgimiAl(), 5);
        // The front left steer angle reads as ten times the tilt: 0.18 gives 1.8.
        Assert.Equal(1.8f, Wheel("Wheel_FL").steerAngle, 4);
        // After release and two frames, the tilt has come 0.008 back toward zero, to 0.172, and
        // the steer angle follows to 1.72.
        game.Run("touch Ended 254,144\nframe\nframe");
        Assert.Equal(0.172f, wheel.EgimiAl(), 5);
        Assert.Equal(1.72f, Wheel("Wheel_FL").steerAngle, 4);
    }

    [Fact]
    public void MouseWheelTurnsByTheAngle()
    {
        var game = Free(wheel: true);
        // The mouse-driven Direksiyon reads its tilt as an angle rather than a fraction; a press
        // far off at 100,100 grabs nothing.
        var wheel = Get<Direksiyon>("Direksiyon");
        game.Run("mouse down 100,100\nframe\nmouse drag 727,203\nframe");
        Assert.Equal(0, wheel.EgimiAl());
        game.Run("mouse down 627,300\nframe\nmouse drag 727,203\nframe");
        // A press at 627,300 and a drag to 727,203 turn it to -90.
        Assert.Equal(-90, wheel.EgimiAl(), 3);
        game.Run("mouse up 727,203\nframe\nframe");
        // Release plus two frames brings it 4 back toward zero, to -86.
        Assert.Equal(-86, wheel.EgimiAl(), 3);
    }

    [Fact]
    public void GearButtonFlipsOnTap()
    {
        var game = new Game("free");
        // Only a Began touch flips the button between ilerivites and gerivites; a held Stationary
        // touch leaves it as it is.
        game.Run("touch Stationary vites\nframe");
        Assert.Equal("ilerivites", Texture("vites"));
        game.Run("touch Began vites\nframe");
        Assert.Equal("gerivites", Texture("vites"));
        game.Run("touch Began vites\nframe");
        Assert.Equal("ilerivites", Texture("vites"));
    }

    [Fact]
    public void BrakeLightsFollowHeldBrake()
    {
        var game = new Game("free");
        // The brake lights work the other way round: a Began touch alone lights neither light, a
        // held touch lights both, and lifting the touch clears them.
        game.Run("touch Began BrakePedal\nframe");
        Assert.False(Get<Renderer>("Lbrakelight").enabled || Get<Renderer>("RBrakelight").enabled);
        game.Run("touch Stationary BrakePedal\nframe");
        Assert.True(Get<Renderer>("Lbrakelight").enabled && Get<Renderer>("RBrakelight").enabled);
        game.Run("touch Ended 5,5\nframe");
        Assert.False(Get<Renderer>("Lbrakelight").enabled || Get<Renderer>("RBrakelight").enabled);
    }

    [Fact]
    public void GasSoundPlaysWhileGasHeld()
    {
        var game = new Game("free");
        game.Run("touch Stationary 1210,300\nframe");
        // The GasPedal object's own AudioSource plays only while a held touch is on the pedal.
        Assert.False(Get<AudioSource>("GasPedal").isPlaying);
        game.Run("touch Stationary GasPedal\nframe");
        Assert.True(Get<AudioSource>("GasPedal").isPlaying);
    }

    [Fact]
    public void CameraButtonCyclesCameras()
    {
        var game = new Game("free");
        // Each Began tap on kamera moves the shown camera one step through arka, on and top, then
        // back to arka; a held touch doesn't step it.
        game.Run("touch Stationary kamera\nframe");
        Assert.Equal((true, false, false), (Shown("arka"), Shown("on"), Shown("top")));
        game.Run("touch Began kamera\nframe");
        Assert.Equal((false, true, false), (Shown("arka"), Shown("on"), Shown("top")));
        game.Run("touch Began kamera\nframe");
        Assert.Equal((false, false, true), (Shown("arka"), Shown("on"), Shown("top")));
        game.Run("touch Began kamera\nframe");
        Assert.Equal((true, false, false), (Shown("arka"), Shown("on"), Shown("top")));
    }

    [Fact]
    public void JoystickTurnsRigAndTiltsCamera()
    {
        var game = new Game("free");
        var stick = Get<Joystick>("KameraRig");
        // This touch begins at 900,464, outside the stick, so the move leaves sonuc at zero.
        game.Run("touch Began 900,464\nframe\ntouch Moved 964,528\nframe");
        Assert.Equal(Vector2.zero, stick.sonuc);
        // Started at 1164,464, a move of 64 pixels on each axis reads as 0.5 on each, so the test
        // expects 128 pixels per full unit.
        game.Run("set Tractor Transform.position 3,0.5,0\ntouch Began 1164,464\nframe\ntouch Moved 1228,528\nframe");
        Assert.Equal(new Vector2(0.5f, 0.5f), stick.sonuc);
        var rig = Get<Transform>("KameraRig");
        Near(new Vector3(3, 0.5f, 0), rig.position);
        // One frame at that deflection turns the rig by 0.8 degrees, seen as sin(0.8°) in the z
        // part of its right axis, and tilts the arka camera by the same angle in its up axis.
        Assert.Equal(System.MathF.Sin(0.8f * System.MathF.PI / 180), rig.right.z, 4);
        Assert.Equal(System.MathF.Sin(0.8f * System.MathF.PI / 180), Get<Transform>("arka").up.z, 3);
        game.Run("touch Ended 1228,528\nframe\nframe");
        Assert.Equal(Vector2.zero, stick.sonuc);
    }

    [Fact]
    public void TopCameraLooksAtCar()
    {
        var game = new Game("free");
        // Two Began taps on kamera switch to the top camera at 0,10.5,0, with the tractor at
        // 10,0.5,0.
        game.Run("set top Transform.position 0,10.5,0\nset Tractor Transform.position 10,0.5,0\ntouch Began kamera\nframe\ntouch Began kamera\nframe");
        // The offset to the car is (10, -10, 0), which normalises to (0.7071, -0.7071, 0); the
        // camera's forward axis must match it.
        Near(new Vector3(0.7071f, -0.7071f, 0), Get<Transform>("top").rotation * new Vector3(0, 0, 1));
    }

    [Fact]
    public void DoorOpensOnceSomethingEnters()
    {
        var game = new Game("free");
        // The door's object is fetched before the trigger so that the same reference can be
        // checked afterwards.
        var door = Host.Named("kapicollider");
        game.Run("frame\ntrigger kapicollider");
        Assert.Equal("kapi", Get<Animation>("kapi").playing);
        // After the trigger plays the kapi animation, that object no longer converts to true.
        Assert.False((bool)door);
    }

    [Fact]
    public void AntiRollBarPushesSidesApart()
    {
        var game = new Game("free");
        // Raising the front right wheel to y 0.6 puts it 0.1 above the front left at 0.5.
        game.Run("set Wheel_FR Transform.position 0.8,0.6,1.3\nframe");
        var forces = Get<Rigidbody>("Tractor").addedForces;
        // The front pair gets equal and opposite pushes of 5000/3 ≈ 1666.7, up at the front left's
        // position and then down at the front right's.
        Near(new Vector3(0, 5000 / 3f, 0), forces[0].force);
        Near(new Vector3(-0.8f, 0.5f, 1.3f), forces[0].position);
        Near(new Vector3(0, -5000 / 3f, 0), forces[1].force);
        Near(new Vector3(0.8f, 0.6f, 1.3f), forces[1].position);
    }

    [Fact]
    public void WheelMeshFollowsCollider()
    {
        var game = new Game("free");
        // Two frames with the rear left wheel steered 30 degrees, spinning at rpm 100 and slipping
        // at 10.
        game.Run("set Wheel_RL WheelCollider.steerAngle 30\nset Wheel_RL WheelCollider.rpm 100\nset Wheel_RL WheelCollider.sidewaysSlip 10\nframe 2");
        var mesh = Get<Transform>("WheelMesh_RL");
        Near(new Vector3(-0.8f, 0.35f, -1.3f), mesh.position);
        // The mesh's forward axis matches Euler(12, 30, 0), and the yaw of 30 is the steer angle.
        Near(Quaternion.Euler(12, 30, 0) * new Vector3(0, 0, 1), mesh.rotation * new Vector3(0, 0, 1));
        // Raised to y 2, the wheel can't reach the floor; its mesh then hangs at 1.7, 0.3 below
        // the collider, and a slip of 11 spawns no SlipEffect clone.
        game.Run("set Wheel_RL Transform.position -0.8,2,-1.3\nset Wheel_RL WheelCollider.sidewaysSlip 11\nframe");
        Near(new Vector3(-0.8f, 1.7f, -1.3f), mesh.position);
        Assert.DoesNotContain(GameObject.sceneObjects, go => go.name == "SlipEffect(Clone)");
        // Back at y 0.5 the wheel grounds again, and exactly one SlipEffect clone appears at the
        // floor point under it, at y 0.
        game.Run("set Wheel_RL Transform.position -0.8,0.5,-1.3\nframe");
        Near(new Vector3(-0.8f, 0, -1.3f), Assert.Single(GameObject.sceneObjects, go => go.name == "SlipEffect(Clone)").transform.position);
    }

    [Fact]
    public void SkidMarkAndSmokeShowWhileSliding()
    {
        var game = new Game("free");
        // A slip of 0.8 is not yet enough to show the tractor's skid mark.
        game.Run("set Wheel_RL WheelCollider.sidewaysSlip 0.8\nframe");
        Assert.False(Shown("SkidMark_RL"));
        // 0.81 shows it, and it stays shown after the slip drops to 0.76; it hides only at 0.75.
        game.Run("set Wheel_RL WheelCollider.sidewaysSlip 0.81\nframe\nset Wheel_RL WheelCollider.sidewaysSlip 0.76\nframe");
        Assert.True(Shown("SkidMark_RL"));
        game.Run("set Wheel_RL WheelCollider.sidewaysSlip 0.75\nframe");
        Assert.False(Shown("SkidMark_RL"));
        var drift = Free(car: 5);
        // The drift car's smoke sits at y 0.1 as soon as free has loaded.
        Assert.Equal(0.1f, Get<Transform>("Smoke_RL5").position.y, 5);
        // Its smoke and skid mark share one threshold: 0.61 shows both and 0.6 hides both.
        drift.Run("set Wheel_RL5 WheelCollider.sidewaysSlip 0.61\nframe");
        Assert.True(Shown("Smoke_RL5") && Shown("SkidMark_RL5"));
        drift.Run("set Wheel_RL5 WheelCollider.sidewaysSlip 0.6\nframe");
        Assert.False(Shown("Smoke_RL5") || Shown("SkidMark_RL5"));
    }

    [Fact]
    public void GripDropsWhileSliding()
    {
        var game = new Game("free");
        // On the tractor, a front slip of 0.85 lowers sideways stiffness to 0.04, and a rear slip
        // of 0.8 lowers it to 0.035.
        game.Run("set Wheel_FL WheelCollider.sidewaysSlip 0.85\nset Wheel_RL WheelCollider.sidewaysSlip 0.8\nframe");
        Assert.Equal((0.04f, 0.035f), (Wheel("Wheel_FL").sidewaysFriction.stiffness, Wheel("Wheel_RL").sidewaysFriction.stiffness));
        // Just under those values, at 0.84 front and 0.79 rear, both wheels get 0.05.
        game.Run("set Wheel_FL WheelCollider.sidewaysSlip 0.84\nset Wheel_RL WheelCollider.sidewaysSlip 0.79\nframe");
        Assert.Equal((0.05f, 0.05f), (Wheel("Wheel_FL").sidewaysFriction.stiffness, Wheel("Wheel_RL").sidewaysFriction.stiffness));
        var drift = Free(car: 5);
        // The drift car's front wheel drops to 0.029 at a slip of 0.33 and holds 0.095 at 0.32.
        drift.Run("set Wheel_FL5 WheelCollider.sidewaysSlip 0.33\nframe");
        Assert.Equal(0.029f, Wheel("Wheel_FL5").sidewaysFriction.stiffness);
        drift.Run("set Wheel_FL5 WheelCollider.sidewaysSlip 0.32\nframe");
        Assert.Equal(0.095f, Wheel("Wheel_FL5").sidewaysFriction.stiffness);
    }
}
