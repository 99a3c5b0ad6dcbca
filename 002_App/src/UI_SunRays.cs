/*
 * Animates two sun-ray sprites in one endlessly looping flow. Over 20 s, the first sprite turns
 * one full circle one way and the second turns one full circle the other way. The second sprite
 * also scales to 1.2, holds, then scales to 0.8. The flow is built the first time Run or Stop is
 * called; Run restarts it and Stop rewinds it. backgrounds needs at least two entries.
 */
using UnityEngine;

public class UI_SunRays : MonoBehaviour
{
    [SerializeField]
    private UISprite[] backgrounds;
    [SerializeField]
    private float rotateTime = 20;

    private GoTweenFlow flow;

    private AbstractGoTween Tween
    {
        get
        {
            if (flow != null)
            {
                return flow;
            }

            // dur2 is 20 × 0.25 = 5 s, so the scale chain takes 5 + 10 + 5 = 20 s, the same length
            // as the rotations, and each loop ends together.
            float dur = 20;
            float dur2 = dur * 0.25f;

            // An iteration count of -1 repeats forever, and each loop restarts from the beginning.
            flow = new GoTweenFlow(new GoTweenCollectionConfig().setIterations(-1, GoLoopType.RestartFromBeginning))
            .insert(0,
                new GoTween(backgrounds[0].transform, dur, new GoTweenConfig()
                .localEulerAngles(Vector3.forward * 360, true).setEaseType(GoEaseType.SineInOut))
             )
            .insert(0,
                new GoTween(backgrounds[1].transform, dur, new GoTweenConfig()
                    .localEulerAngles(Vector3.back * 360, true).setEaseType(GoEaseType.SineInOut))
             )
            .insert(0,
                new GoTweenChain()
                    .append(new GoTween(backgrounds[1].transform, dur2, new GoTweenConfig()
                        .scale(Vector3.one * 1.2f).setEaseType(GoEaseType.SineOut)))
                    .appendDelay(dur2 * 2)
                    .append(new GoTween(backgrounds[1].transform, dur2, new GoTweenConfig()
                        .scale(Vector3.one * 0.8f).setEaseType(GoEaseType.SineOut)))
             );

            return flow;
        }
    }

    private void Awake()
    {
    }

    public void Run()
    {
        Tween.restart(true);
    }



    public void Stop()
    {
        Tween.rewind(true);
    }

    private void OnDestroy()
    {
        // Destroys the flow only if Run or Stop ever built it.
        if (flow != null)
        {
            flow.destroy();
            flow = null;
        }
    }
}
