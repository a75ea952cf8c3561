/*
 * Drives tutorial, pause, practice-lift, camera and respawn behaviours through the static engine,
 * one frame at a time. Inputs are set by name with Input.Set before each Run. Each test builds
 * objects with the SceneTest helpers and wires them into a behaviour's public fields. It then
 * checks active flags, positions, colours, texts and the loaded level after a counted number of
 * frames. Lift gives both lift tests the same setup, and their trigger callbacks are fired
 * directly with SendMessage instead of coming from physics.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The tutorial and the training mode.
/// </summary>
public class TrainingTests : SceneTest
{
    [Fact]
    public void TutCamStepsEveryFiftyOneFramesAndEndsInTheMenu()
    {
        var tut = Add<Tut_Cam>();
        tut.speed = 1000;
        // The eleven positions sit at x = 0 to 10 with y = 1, so step n is expected to leave the
        // camera at (n, 1, 0); with speed 1000 the check one frame after a step already expects
        // the camera there.
        tut.Positions = Enumerable.Range(0, 11).Select(i => Obj("Untagged", i, 1, 0).transform).ToArray();
        tut.Texts = Enumerable.Range(0, 11).Select(i => Obj()).ToArray();
        tut.aux = Enumerable.Range(0, 11).Select(i => Obj()).ToArray();
        // The aux objects start inactive so that the check after the first step shows that the
        // step turned aux[1] on.
        foreach (var a in tut.aux) a.SetActive(false);
        Input.Set("Menu", -1);
        Run(51);
        Assert.True(tut.Texts[0].activeSelf && tut.Texts[1].activeSelf);
        // Text 0 is still active after 51 frames and off after 52, so step k falls on frame 1 +
        // 51k.
        Run(1);
        Assert.Equal(new[] { false, true }, tut.Texts.Take(2).Select(t => t.activeSelf));
        Assert.True(tut.aux[1].activeSelf);
        AssertNear(new Vector3(1, 1, 0), tut.transform.position);
        // After 460 frames only steps 1 to 9 have run and the level is still Test; step 10 on
        // frame 511 loads Menu.
        Run(8 * 51);
        Assert.Equal("Test", Application.loadedLevelName);
        Run(51);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void ActivateOnInputShowsItsObjectOnMenuDown()
    {
        var activate = Add<Activate_on_Input>();
        activate.obj = Obj();
        activate.obj.SetActive(false);
        // A Menu value of 1 leaves the object hidden for a frame; only the later value of -1 shows
        // it.
        Input.Set("Menu", 1);
        Run(1);
        Assert.False(activate.obj.activeSelf);
        Input.Set("Menu", -1);
        Run(1);
        Assert.True(activate.obj.activeSelf);
    }

    [Fact]
    public void Activate1TurnsObjectsAndBehavioursOn()
    {
        var activate = Add<Activate1>();
        activate.Obj = new[] { Obj() };
        activate.Obj[0].SetActive(false);
        // An AudioSource serves only as some Behaviour that starts disabled.
        activate.Scr = new Behaviour[] { Add<AudioSource>() };
        activate.Scr[0].enabled = false;
        Run(1);
        Assert.True(activate.Obj[0].activeSelf);
        Assert.True(activate.Scr[0].enabled);
    }

    [Fact]
    public void SceneManagerPausesAndLeavesOnlyWhilePaused()
    {
        var pause = Add<SceneManager>();
        pause.RobotCodes = new Behaviour[] { Add<Activate>() };
        pause.FS = Obj();
        pause.text = Add<Text>();
        pause.text1 = Add<Text>();
        pause.IntroOutro = Add<RectTransform>();
        // With sizeDelta.x at 1 the first frame leaves the robot code enabled; once x is -1, the
        // next frame sets State to 1, disables the code and shows FS.
        pause.IntroOutro.sizeDelta = new Vector2(1, 0);
        pause.anim = Add<Animator>();
        Input.Set("Menu", -1);
        Run(1);
        Assert.True(pause.RobotCodes[0].enabled);
        pause.IntroOutro.sizeDelta = new Vector2(-1, 0);
        Run(1);
        Assert.Equal(1, pause.anim.GetInteger("State"));
        Assert.False(pause.RobotCodes[0].enabled);
        Assert.True(pause.FS.activeSelf);
        Input.Set("Menu", 1);
        // Rel is still 1 during the final frame, when Menu goes back to -1 and the level changes
        // to Menu.
        Input.Set("Rel", 1);
        Run(1);
        Assert.True(pause.RobotCodes[0].enabled);
        Assert.False(pause.FS.activeSelf);
        Assert.Equal("", pause.text.text);
        Assert.Equal("Test", Application.loadedLevelName);
        Input.Set("Menu", -1);
        Run(1);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    // The red practice lift of the training scene, with its prefabs, at the foot of its targets.
    static LiftStage Lift()
    {
        var lift = Add<LiftStage>("Lift");
        lift.red = true;
        // The targets stand at heights 1 to 4 above the lift, and the claw sits at (0, 0, 1),
        // where the spawned clones are expected.
        lift.Target1 = Obj("Untagged", 0, 1, 0).transform;
        lift.Target2 = Obj("Untagged", 0, 2, 0).transform;
        lift.Target3 = Obj("Untagged", 0, 3, 0).transform;
        lift.Target4 = Obj("Untagged", 0, 4, 0).transform;
        lift.Claw = Obj("Untagged", 0, 0, 1).transform;
        lift.halfs = new[] { Obj(), Obj() };
        lift.S1 = Obj();
        lift.S2 = Obj();
        lift.S3 = Obj();
        // Pole gives Sensor and Box a renderer, so the tests can read their material colours.
        lift.Sensor = Pole("Untagged").gameObject;
        lift.Box = Pole("Untagged").gameObject;
        // The prefabs hang under an inactive holder; spawned copies are found by their "(Clone)"
        // names.
        lift.Cone = Prefab("Cone");
        lift.Fall = Prefab("Fall");
        return lift;
    }

    [Fact]
    public void LiftStageLoadsAtTheStackAndDropsOnThePoleOfItsGoal()
    {
        var lift = Lift();
        Run(1);
        AssertNear(new Vector3(0, 0.1f, 0), lift.transform.position);
        Assert.True(lift.halfs[0].activeSelf);
        Input.Set("Mid", 1);
        Run(2);
        Assert.Equal(new Color(1, 0, 1), lift.Sensor.GetComponent<Renderer>().material.color);
        // An SSR trigger spawns a Cone copy at the claw's position.
        lift.gameObject.SendMessage("OnTriggerStay", Pole("SSR"));
        AssertNear(new Vector3(0, 0, 1), GameObject.Find("Cone(Clone)").transform.position);
        // After 50 more frames with Mid held, the lift stands at the height of Target3 and the
        // second half is shown.
        Run(50);
        AssertNear(new Vector3(0, 3, 0), lift.transform.position);
        Assert.True(lift.halfs[1].activeSelf);
        var pole = Pole("MPB");
        // Without Rel the MPB pole only recolours Box; no Fall copy appears.
        lift.gameObject.SendMessage("OnTriggerStay", pole);
        Assert.Equal(new Color(0.19551472f, 1f, 0f), lift.Box.GetComponent<Renderer>().material.color);
        Assert.Null(GameObject.Find("Fall(Clone)"));
        Input.Set("Rel", 1);
        // With Rel held, the same pole swaps the Cone for a Fall copy at the claw.
        lift.gameObject.SendMessage("OnTriggerStay", pole);
        AssertNear(new Vector3(0, 0, 1), GameObject.Find("Fall(Clone)").transform.position);
        Assert.Null(GameObject.Find("Cone(Clone)"));
        // Leaving the pole turns Box back to white, and the next frame shows the first half again.
        lift.gameObject.SendMessage("OnTriggerExit", pole);
        Assert.Equal(new Color(1, 1, 1), lift.Box.GetComponent<Renderer>().material.color);
        Run(1);
        Assert.True(lift.halfs[0].activeSelf);
    }

    [Fact]
    public void LiftStageDropsNothingOnAPoleOfAnotherSize()
    {
        var lift = Lift();
        Input.Set("Low", 1);
        Input.Set("Rel", 1);
        Run(1);
        lift.gameObject.SendMessage("OnTriggerStay", Pole("SSR"));
        // An HP pole leaves Box white and the cone loaded, even with Rel held from the first
        // frame.
        lift.gameObject.SendMessage("OnTriggerStay", Pole("HP"));
        Assert.Equal(new Color(1, 1, 1), lift.Box.GetComponent<Renderer>().material.color);
        Assert.Null(GameObject.Find("Fall(Clone)"));
        Assert.NotNull(GameObject.Find("Cone(Clone)"));
    }

    [Fact]
    public void CamerRotationStepsAgainstTheAxisAndWraps()
    {
        var cam = Add<CamerRotation>();
        cam.speed = 1000;
        cam.Positions = new[] { Obj("Untagged", 0).transform, Obj("Untagged", 1).transform, Obj("Untagged", 2).transform };
        cam.Positions[2].rotation = Quaternion.Euler(new Vector3(0, 45, 0));
        Input.Set("Cam", -1);
        Run(1);
        // The modes 2, 0, 2 match a negative axis raising Mode and a positive one lowering it,
        // wrapping over the three positions; a frame with the axis at 0 sits between steps.
        Assert.Equal(2, cam.Mode);
        AssertNear(new Vector3(2, 0, 0), cam.transform.position);
        AssertNear(new Vector3(0, 45, 0), cam.transform.rotation.eulerAngles);
        Input.Set("Cam", 0);
        Run(1);
        Input.Set("Cam", -1);
        Run(1);
        Assert.Equal(0, cam.Mode);
        Input.Set("Cam", 0);
        Run(1);
        Input.Set("Cam", 1);
        Run(1);
        Assert.Equal(2, cam.Mode);
    }

    [Fact]
    public void RespawnPutsAnIdleRobotBackAfterFiveSeconds()
    {
        var respawn = Add<Respawn>();
        respawn.Position = Obj("Untagged", 0, 1, 0).transform;
        respawn.Timetxt = Add<Text>();
        respawn.rb = respawn.gameObject.AddComponent<Rigidbody>();
        respawn.rb.velocity = new Vector3(1, 0, 0);
        respawn.transform.position = new Vector3(5, 0, 0);
        // Six seconds at 0.02 s per frame with no input leave the robot in place, even though its
        // velocity is nonzero.
        Run(300);
        AssertNear(new Vector3(5, 0, 0), respawn.transform.position);
        Input.Set("Vertical", 1);
        Run(1);
        Input.Set("Vertical", 0);
        // Counting from the input frame, the text is empty at 1.9 s, shows "3" at 2.5 s and "1" at
        // 4.5 s, and the robot is back at Position with zero velocity at 5.1 s.
        Run(95);
        Assert.Equal("", respawn.Timetxt.text);
        Run(30);
        Assert.Equal("3", respawn.Timetxt.text);
        Run(100);
        Assert.Equal("1", respawn.Timetxt.text);
        AssertNear(new Vector3(5, 0, 0), respawn.transform.position);
        Run(30);
        AssertNear(new Vector3(0, 1, 0), respawn.transform.position);
        AssertNear(new Vector3(0, 0, 0), respawn.rb.velocity);
    }
}
