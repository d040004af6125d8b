using System.Collections;
using UnityEngine;

public class Timer
{
    // Runs the action once, delay seconds later, as a coroutine of the behaviour: it stops with it.
    public static void Schedule(MonoBehaviour behaviour, float delay, System.Action action)
    {
        behaviour.StartCoroutine(Run(delay, action));
    }
    static IEnumerator Run(float delay, System.Action action)
    {
        yield return new WaitForSeconds(delay);
        action();
    }
}
