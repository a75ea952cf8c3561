/*
 * Tests the match scripts one at a time in small scenes built with the SceneTest helpers. Trigger
 * and collision messages are sent by hand to stand in for physics, and Run drives time frame by
 * frame. PlayerPrefs carries the scores between scripts: SenseCone writes "SCORER" and "SCOREB",
 * and ScoreManager and EndingScript read them back. "Dif" is set before an Auto_Lift starts. Cone,
 * AutoLift, Cycle and Ending build the fixtures that several tests share.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The timed match against the autonomous lift, its scoring and the ending screen.
/// </summary>
public class MatchTests : SceneTest
{
    /// <summary>
    /// At 0.05 s a frame, the checks fall at 0.05, 1.55, 3.55, 93.8, 124.55, 128.8 and 129.3 s. The
    /// first check sees the start sound and "124". By 3.55 s play has begun: codes[0] is on, with
    /// the play sound and a cheer. sudio2 starts only between 3.55 and 93.8 s. codes[0] is off
    /// again by 124.55 s. The result sound and Obj[0] come after that; codes[0] and Obj[0] start
    /// off so that each switch shows.
    /// </summary>
    [Fact]
    public void MatchTimerRunsIntroPlayAndOutro()
    {
        var timer = Add<MatchTimer>();
        timer.Timetxt = Add<TextMesh>();
        timer.point = Obj().transform;
        timer.cam = Obj("Untagged", 0, 0, -5).transform;
        timer.mid = Obj().transform;
        timer.audio1 = Add<AudioSource>();
        timer.sudio2 = Add<AudioSource>();
        timer.audio3 = Add<AudioSource>();
        timer.CCFull = Add<AudioSource>();
        timer.result = Add<AudioSource>();
        timer.C = new[] { Add<AudioSource>(), Add<AudioSource>() };
        timer.codes = new Behaviour[] { Add<Activate>() };
        timer.codes[0].enabled = false;
        timer.Obj = new[] { Obj() };
        timer.Obj[0].SetActive(false);
        timer.Obj1 = new[] { Obj() };
        Run(1, 0.05f);
        Assert.True(timer.audio1.isPlaying);
        Assert.Equal("124", timer.Timetxt.text);
        Run(30, 0.05f);
        // With cam at (0, 0, -5), the point is expected to have left the origin for about (3.067,
        // 2.199, -3.714) by 1.55 s, while codes[0] is still off.
        AssertNear(new Vector3(3.067f, 2.199f, -3.714f), timer.point.position);
        Assert.False(timer.codes[0].enabled);
        Run(40, 0.05f);
        Assert.Equal("120", timer.Timetxt.text);
        Assert.True(timer.CCFull.isPlaying);
        Assert.Contains(timer.C, c => c.isPlaying);
        Assert.True(timer.codes[0].enabled);
        Assert.False(timer.sudio2.isPlaying);
        Run(1805, 0.05f);
        Assert.True(timer.sudio2.isPlaying);
        Run(615, 0.05f);
        Assert.False(timer.codes[0].enabled);
        Assert.False(timer.result.isPlaying);
        Run(85, 0.05f);
        Assert.True(timer.result.isPlaying);
        Assert.False(timer.Obj[0].activeSelf);
        Run(10, 0.05f);
        Assert.True(timer.Obj[0].activeSelf);
        Assert.False(timer.Obj1[0].activeSelf);
    }

    /// <summary>
    /// SCORER holds 9 before the manager exists, yet red shows "0" after the first frame, so the
    /// score is expected to start from zero. The later write of 7 to SCOREB shows on the next
    /// frame.
    /// </summary>
    [Fact]
    public void ScoreManagerStartsAtZeroAndShowsTheScores()
    {
        PlayerPrefs.SetFloat("SCORER", 9);
        var scores = Add<ScoreManager>();
        scores.SR_t = Add<TextMesh>();
        scores.SB_t = Add<TextMesh>();
        Run(1);
        Assert.Equal("0", scores.SR_t.text);
        PlayerPrefs.SetFloat("SCOREB", 7);
        Run(1);
        Assert.Equal("7", scores.SB_t.text);
    }

    /// <summary>
    /// "Fall(Clone)" is the name Instantiate gives a copy of a "Fall" prefab. The one frame lets
    /// the cone's Start run before any trigger reaches it.
    /// </summary>
    static SenseCone Cone(bool red)
    {
        var cone = Add<SenseCone>("Fall(Clone)");
        cone.red = red;
        Run(1);
        return cone;
    }

    /// <summary>
    /// From no stored score, a red cone on the unowned middle pole "MP" takes red to 7. It also
    /// retags the pole "MPR", paints it pure red and hides the cone.
    /// </summary>
    [Fact]
    public void SenseConeClaimsAnUnclaimedPole()
    {
        var pole = Pole("MP");
        var cone = Cone(true);
        cone.gameObject.SendMessage("OnTriggerEnter", pole);
        Assert.Equal(7, PlayerPrefs.GetFloat("SCORER"));
        Assert.Equal("MPR", pole.gameObject.tag);
        Assert.Equal(new Color(1, 0, 0), pole.GetComponent<Renderer>().material.color);
        Assert.False(cone.gameObject.activeSelf);
    }

    /// <summary>
    /// The "Wall" collider is ignored: the cone stays active and no tag or "SCORE" changes. Blue's
    /// own low pole "LPB" adds 3 to SCOREB and keeps its tag. A second blue cone on red's high pole
    /// "HPR" adds 8 (3 to 11) and takes 3 from red (10 to 7). That pole becomes "HPB" and is
    /// painted (0, 0.06207323, 1).
    /// </summary>
    [Fact]
    public void SenseConeScoresOwnPolesTakesTheOthersAndIgnoresOtherTags()
    {
        PlayerPrefs.SetFloat("SCORER", 10);
        var own = Pole("LPB");
        var theirs = Pole("HPR");
        var wall = Pole("Wall");
        var cone = Cone(false);
        cone.gameObject.SendMessage("OnTriggerEnter", wall);
        Assert.True(cone.gameObject.activeSelf);
        cone.gameObject.SendMessage("OnTriggerEnter", own);
        Assert.Equal(3, PlayerPrefs.GetFloat("SCOREB"));
        Assert.Equal("LPB", own.gameObject.tag);
        Cone(false).gameObject.SendMessage("OnTriggerEnter", theirs);
        Assert.Equal(11, PlayerPrefs.GetFloat("SCOREB"));
        Assert.Equal(7, PlayerPrefs.GetFloat("SCORER"));
        Assert.Equal("HPB", theirs.gameObject.tag);
        Assert.Equal(new Color(0, 0.06207323f, 1), theirs.GetComponent<Renderer>().material.color);
        Assert.Equal("Wall", wall.gameObject.tag);
        Assert.Equal(0, PlayerPrefs.GetFloat("SCORE"));
    }

    /// <summary>
    /// The first frame sees the counter at 12 and leaves SCORE at 0. The next frame finds 11: SCORE
    /// becomes 4 and "MP" becomes 1 with PoleSize 2, and the counter is reset to 0.
    /// </summary>
    [Fact]
    public void SenseConeManagerTurnsTheCounterIntoAPoleScore()
    {
        PlayerPrefs.SetFloat("Cnt", 12);
        var manager = Add<SenseConeManager>();
        manager.VarName = "Cnt";
        manager.PoleSize = 2;
        Run(1);
        Assert.Equal(0, PlayerPrefs.GetFloat("SCORE"));
        PlayerPrefs.SetFloat("Cnt", 11);
        Run(1);
        Assert.Equal(4, PlayerPrefs.GetFloat("SCORE"));
        Assert.Equal(1, PlayerPrefs.GetFloat("MP"));
        Assert.Equal(0, PlayerPrefs.GetFloat("Cnt"));
    }

    // The blue autonomous lift of the match scene, with its junctions, targets and prefabs.
    static Auto_Lift AutoLift(float difficulty)
    {
        // The tests expect the lift's agent speed to follow this value: 1.0 at difficulty 2 and
        // 1.2 at difficulty 3.
        PlayerPrefs.SetFloat("Dif", difficulty);
        var lift = Add<Auto_Lift>("AutoLift");
        lift.blue = true;
        // Junction i sits at (i, 0, 5). Junction 0 is the first destination, and rand2 picks among
        // 1 to 16.
        lift.junc = Enumerable.Range(0, 17).Select(i => Obj("Junction", i, 0, 5)).ToArray();
        lift.Target1 = Obj("Untagged", 0, 1, 0).transform;
        lift.Target2 = Obj("Untagged", 0, 2, 0).transform;
        lift.Target3 = Obj("Untagged", 0, 3, 0).transform;
        lift.Target4 = Obj("Untagged", 0, 4, 0).transform;
        lift.Claw1 = Obj("Untagged", 0, 0, 1).transform;
        lift.agent = lift.gameObject.AddComponent<NavMeshAgent>();
        // Placed at x = 5 so that turning toward junction 0 gives a checkable angle. A rotspeed of
        // 1000 lets the turn finish within the frames run.
        lift.Rotate = Obj("Untagged", 5, 0, 0);
        lift.rotspeed = 1000;
        lift.halfs = new[] { Obj(), Obj() };
        lift.S1 = Obj();
        lift.S2 = Obj();
        lift.S3 = Obj();
        lift.Box = Pole("Untagged").gameObject;
        lift.Cone1 = Prefab("Cone1");
        lift.Fall1 = Prefab("Fall1");
        return lift;
    }

    // Loads at the blue stack, lets the lift choose its goal, drops at a pole of that size, and
    // tells which junction it chose.
    static int Cycle(Auto_Lift lift)
    {
        lift.gameObject.SendMessage("OnTriggerStay", Pole("SSB"));
        Run(1);
        lift.gameObject.SendMessage("OnTriggerStay", Pole(new[] { "", "LP", "MP", "HP" }[lift.rand]));
        return lift.rand2;
    }

    [Fact]
    public void AutoLiftFetchesAConeAndDropsItOnTheGoalOfItsJunction()
    {
        var lift = AutoLift(2);
        Run(5);
        Assert.Equal(1.0f, lift.agent.speed);
        AssertNear(new Vector3(0, 0, 0), lift.transform.position);
        Run(1);
        AssertNear(new Vector3(0, 0.1f, 0), lift.transform.position);
        AssertNear(lift.junc[0].transform.position, lift.agent.destination);
        // From (5, 0, 0) toward junction 0 at (0, 0, 5) the way is (-5, 0, 5). Its yaw, atan2(-5,
        // 5), is -45 degrees, which eulerAngles reports as 315.
        AssertNear(new Vector3(0, 315, 0), lift.Rotate.transform.rotation.eulerAngles);
        lift.gameObject.SendMessage("OnTriggerStay", Pole("SSB"));
        AssertNear(new Vector3(0, 0, 1), GameObject.Find("Cone1(Clone)").transform.position);
        Assert.InRange(lift.rand2, 1, 16);
        Run(50);
        // rand2 from 1 to 4 gives the high pole (3), 5 to 8 the middle (2), and 9 to 16 the low
        // (1). For example, junction 6 gives goal 2 and a lift height of 1 + 2 = 3, the height of
        // Target3.
        var goal = lift.rand2 <= 4 ? 3 : lift.rand2 <= 8 ? 2 : 1;
        Assert.Equal(goal, lift.rand);
        AssertNear(new Vector3(0, 1 + goal, 0), lift.transform.position);
        AssertNear(lift.junc[lift.rand2].transform.position, lift.agent.destination);
        lift.gameObject.SendMessage("OnTriggerStay", Pole(new[] { "", "LPR", "MPB", "HP" }[goal]));
        Assert.NotNull(GameObject.Find("Fall1(Clone)"));
        Assert.Null(GameObject.Find("Cone1(Clone)"));
        Run(5);
        AssertNear(new Vector3(0, 1 + goal, 0), lift.transform.position);
        Run(2);
        Assert.NotEqual(1 + goal, lift.transform.position.y);
        lift.gameObject.SendMessage("OnTriggerExit", Pole("MP"));
        Assert.Equal(new Color(1, 1, 1), lift.Box.GetComponent<Renderer>().material.color);
    }

    /// <summary>
    /// The seven listed junctions come first, in order. Then the lift walks junctions 1 to 13 and
    /// wraps back to 1. Once junction 6 is tagged "MPR", the next cycle is expected to pick 6
    /// rather than continue the walk.
    /// </summary>
    [Fact]
    public void AutoLiftOnDifficultyThreeTakesTheListThenTurnsUnlessAPoleIsRed()
    {
        var lift = AutoLift(3);
        lift.list = new[] { 16, 2, 5, 9, 1, 6, 12 };
        Run(1);
        Assert.Equal(1.2f, lift.agent.speed);
        Assert.Equal(lift.list, Enumerable.Range(0, 7).Select(i => Cycle(lift)));
        Assert.Equal(Enumerable.Range(1, 13).Append(1), Enumerable.Range(0, 14).Select(i => Cycle(lift)));
        lift.junc[6].tag = "MPR";
        Assert.Equal(6, Cycle(lift));
    }

    [Fact]
    public void AutoLiftOnTheRedSideDeliversARedCone()
    {
        var lift = AutoLift(1);
        lift.red = true;
        lift.blue = false;
        lift.Cone = Prefab("Cone");
        lift.Fall = Prefab("Fall");
        lift.gameObject.SendMessage("OnTriggerStay", Pole("SSB"));
        Assert.Null(GameObject.Find("Cone1(Clone)"));
        lift.gameObject.SendMessage("OnTriggerStay", Pole("SSR"));
        Assert.NotNull(GameObject.Find("Cone(Clone)"));
        Run(1);
        lift.gameObject.SendMessage("OnTriggerStay", Pole(new[] { "", "LP", "MP", "HP" }[lift.rand]));
        Assert.NotNull(GameObject.Find("Fall(Clone)"));
    }

    /// <summary>
    /// The clone starts at (1, 0, 0) and after one frame is a child of "Lift". Moving Lift to (0,
    /// 2, 0) then carries the cone to (1, 2, 0), because Transform keeps the offset relative to the
    /// parent.
    /// </summary>
    [Fact]
    public void ConeTakesTheNamedObjectAsParent()
    {
        var lift = Obj("Lift");
        var prefab = Prefab("Cone");
        prefab.AddComponent<Cone>().Name = "Lift";
        var cone = Object.Instantiate(prefab, new Vector3(1, 0, 0), Quaternion.identity);
        Run(1);
        Assert.Same(lift.transform, cone.transform.parent);
        lift.transform.position = new Vector3(0, 2, 0);
        AssertNear(new Vector3(1, 2, 0), cone.transform.position);
    }

    [Fact]
    public void COneSOundPlaysAfterHittingTheGround()
    {
        var sound = Add<COneSOund>();
        sound.aud = sound.gameObject.AddComponent<AudioSource>();
        sound.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Obj("Pole") });
        Run(1);
        Assert.False(sound.aud.isPlaying);
        sound.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Obj("Ground") });
        Run(1);
        Assert.True(sound.aud.isPlaying);
    }

    /// <summary>
    /// At 0.5 s a frame, 20 frames make exactly 10 s and the object is still found. It is gone
    /// after the 21st frame, at 10.5 s.
    /// </summary>
    [Fact]
    public void CondeDestroyRemovesItsObjectAfterTenSeconds()
    {
        Add<condeDestroy>("Fall(Clone)");
        Run(20, 0.5f);
        Assert.NotNull(GameObject.Find("Fall(Clone)"));
        Run(1, 0.5f);
        Assert.Null(GameObject.Find("Fall(Clone)"));
    }

    [Fact]
    public void QuitMatchHidesOnUpAndLeavesOnDownAfterFortyFrames()
    {
        var prompt = Add<QuitMatch>().gameObject;
        Input.Set("Menu", 1);
        Run(40);
        Assert.True(prompt.activeSelf);
        Run(1);
        Assert.False(prompt.activeSelf);
        // Reactivated because Engine.Frame skips behaviours on inactive objects, and QuitMatch
        // sits on the prompt itself. Holding -1 then loads "Menu" only on frame 41.
        prompt.SetActive(true);
        Input.Set("Menu", -1);
        Run(40);
        Assert.Equal("Test", Application.loadedLevelName);
        Run(1);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    /// <summary>
    /// Texts 0 to 5 hold, in order: red wins, blue wins, red points, blue points, red label and
    /// blue label. Text 6 is checked only for colour.
    /// </summary>
    static EndingScript Ending(float red, float blue)
    {
        PlayerPrefs.SetFloat("SCORER", red);
        PlayerPrefs.SetFloat("SCOREB", blue);
        var ending = Add<EndingScript>();
        ending.timeleft = 4.6f;
        ending.img = Add<Image>();
        ending.texts = Enumerable.Range(0, 7).Select(i => Add<Text>()).ToArray();
        ending.vids = new[] { Obj(), Obj(), Obj(), Obj() };
        foreach (var v in ending.vids.Take(3)) v.SetActive(false);
        Run(1);
        return ending;
    }

    static string[] Texts(EndingScript ending) => ending.texts.Take(6).Select(t => t.text).ToArray();

    /// <summary>
    /// Red 15 against blue 8 flags red and shows video 0, and video 3 is hidden within five frames.
    /// The image stays transparent through eight frames of 0.5 s; one more such frame brings its
    /// alpha and the texts' alpha to 0.5.
    /// </summary>
    [Fact]
    public void EndingScriptShowsTheRedWinThenFades()
    {
        var ending = Ending(15, 8);
        Assert.Equal(new[] { "1", "0", "15", "8", "WIN", "" }, Texts(ending));
        Assert.Equal(new[] { true, false, false, true }, ending.vids.Select(v => v.activeSelf));
        Run(5);
        Assert.False(ending.vids[3].activeSelf);
        Run(8, 0.5f);
        Assert.Equal(0, ending.img.color.a);
        Run(1, 0.5f);
        Assert.Equal(new Color(1, 1, 1, 0.5f), ending.img.color);
        Assert.Equal(new Color(0, 0, 0, 0.5f), ending.texts[0].color);
        Assert.Equal(new Color(1, 1, 1, 0.5f), ending.texts[6].color);
    }

    [Fact]
    public void EndingScriptShowsBlueWinAndTie()
    {
        var blue = Ending(3, 4);
        Assert.Equal(new[] { "0", "1", "3", "4", "", "WIN" }, Texts(blue));
        Assert.True(blue.vids[1].activeSelf);
        var tie = Ending(6, 6);
        Assert.Equal(new[] { "0", "0", "6", "6", "TIE", "TIE" }, Texts(tie));
        Assert.True(tie.vids[2].activeSelf);
    }
}
