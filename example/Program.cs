// The start: does the host's part of Unity for the match scene. It builds the scene from the
// project's own scripts, wired as the scene wires them, and plays it with scripted input, as a
// player would. Every figure it prints is computed by the scripts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static TextMesh scoreRed, scoreBlue;
    static string shown;

    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name) { tag = name };
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static Collider Pole(string tag, float x)
    {
        var pole = Obj(tag, x);
        pole.AddComponent<Renderer>();
        return pole.AddComponent<Collider>();
    }

    // Runs frames of 1/50 s and prints the score each time the scoreboard changes.
    static void Play(float seconds)
    {
        for (int i = 0; i < seconds * 50; i++)
        {
            Engine.Frame(0.02f);
            string score = $"Score: red {scoreRed.text}, blue {scoreBlue.text}";
            if (score != shown) Console.WriteLine(shown = score);
        }
    }

    // Loads a cone at the stack, lifts it to the chosen goal and drops it on the pole with "Rel";
    // then the fallen cone lands on the pole, as physics would report it.
    static void Score(LiftStage lift, Collider stack, string goal, Collider pole)
    {
        Input.Set(goal, 1);
        Play(0.1f);
        lift.gameObject.SendMessage("OnTriggerStay", stack);
        Play(1);
        Input.Set("Rel", 1);
        lift.gameObject.SendMessage("OnTriggerStay", pole);
        Input.Set("Rel", 0);
        Input.Set(goal, 0);
        Play(0.5f);
        GameObject.Find("Fall(Clone)").SendMessage("OnTriggerEnter", pole);
        Play(1);
    }

    static void Main()
    {
        Application.LoadLevel("Match");

        var prefabs = Obj("Prefabs");
        prefabs.SetActive(false);
        var cone = Obj("Cone");
        cone.transform.parent = prefabs.transform;
        var fall = Obj("Fall");
        fall.transform.parent = prefabs.transform;
        fall.AddComponent<SenseCone>().red = true;

        var lift = Obj("RedLift").AddComponent<LiftStage>();
        lift.enabled = false;
        lift.red = true;
        lift.Target1 = Obj("Target1", 0, 1).transform;
        lift.Target2 = Obj("Target2", 0, 2).transform;
        lift.Target3 = Obj("Target3", 0, 3).transform;
        lift.Target4 = Obj("Target4", 0, 4).transform;
        lift.Claw = Obj("Claw", 0, 1, 1).transform;
        lift.Sensor = Obj("Sensor");
        lift.Sensor.AddComponent<Renderer>();
        lift.Box = Obj("Box");
        lift.Box.AddComponent<Renderer>();
        lift.halfs = new[] { Obj("Half0"), Obj("Half1") };
        lift.S1 = Obj("S1");
        lift.S2 = Obj("S2");
        lift.S3 = Obj("S3");
        lift.Cone = cone;
        lift.Fall = fall;
        var stack = Obj("SSR", -3).AddComponent<Collider>();
        var mid = Pole("MP", 2);
        var high = Pole("HP", 4);

        var scores = Obj("Scores").AddComponent<ScoreManager>();
        scoreRed = Obj("ScoreRed").AddComponent<TextMesh>();
        scoreBlue = Obj("ScoreBlue").AddComponent<TextMesh>();
        scores.SR_t = scoreRed;
        scores.SB_t = scoreBlue;

        var ending = Obj("Ending").AddComponent<EndingScript>();
        ending.timeleft = 5;
        ending.img = ending.gameObject.AddComponent<Image>();
        ending.texts = Enumerable.Range(0, 7).Select(i => Obj("Text" + i).AddComponent<Text>()).ToArray();
        ending.vids = Enumerable.Range(0, 4).Select(i => Obj("Video" + i)).ToArray();
        foreach (var video in ending.vids.Take(3)) video.SetActive(false);
        ending.gameObject.SetActive(false);

        var timer = Obj("MatchTimer").AddComponent<MatchTimer>();
        timer.Timetxt = Obj("Timer").AddComponent<TextMesh>();
        timer.point = Obj("Point").transform;
        timer.cam = Obj("Camera", 0, 5, -8).transform;
        timer.mid = Obj("Mid").transform;
        AudioSource Sound(string name) => Obj(name).AddComponent<AudioSource>();
        timer.audio1 = Sound("Start");
        timer.sudio2 = Sound("ThirtySeconds");
        timer.audio3 = Sound("Tick");
        timer.CCFull = Sound("Play");
        timer.result = Sound("Result");
        timer.C = new[] { Sound("Cheer0"), Sound("Cheer1") };
        timer.codes = new Behaviour[] { lift };
        timer.Obj = new[] { ending.gameObject };
        timer.Obj1 = new[] { timer.Timetxt.gameObject };

        Play(4);
        Score(lift, stack, "Mid", mid);
        Score(lift, stack, "Hig", high);
        Play(122);

        var t = ending.texts.Select(text => text.text).ToArray();
        Console.WriteLine($"Ending: red {t[2]} points, wins {t[0]} \"{t[4]}\"; blue {t[3]} points, wins {t[1]} \"{t[5]}\"");
    }
}
