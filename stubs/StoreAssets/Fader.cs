// Stand-in for the screen fader store asset: the chained steps run one after another in game time
// on an object kept across scene loads. Nothing is drawn; LoadLevel loads the named scene through
// the engine stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Fader : MonoBehaviour
{
    static Fader instance;
    readonly Queue<Func<object>> steps = new Queue<Func<object>>();
    Coroutine running;

    public static Fader Instance
    {
        get
        {
            if (instance == null)
            {
                var go = new GameObject("Fader");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<Fader>();
            }
            return instance;
        }
    }

    // Nothing is drawn, so a fade only takes its time.
    public Fader FadeIn(float time)
    {
        return Pause(time);
    }

    public Fader FadeOut(float time)
    {
        return Pause(time);
    }

    public Fader Pause(float time)
    {
        return Then(() => new WaitForSeconds(time));
    }

    public Fader LoadLevel(string levelName)
    {
        return Then(() => { SceneManager.LoadScene(levelName); return null; });
    }

    public Fader StartCoroutine(MonoBehaviour behaviour, IEnumerator routine)
    {
        return Then(() => behaviour.StartCoroutine(routine));
    }

    Fader Then(Func<object> step)
    {
        steps.Enqueue(step);
        if (running == null) { running = StartCoroutine(Run()); }
        return this;
    }

    IEnumerator Run()
    {
        while (steps.Count > 0) { yield return steps.Dequeue()(); }
        running = null;
    }
}
