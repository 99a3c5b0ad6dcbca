/*
 * Lets a looping particle effect run for effectDuration seconds after each enable, then stops it
 * and its children and disables any CFX_Demo_Translate on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour
{
    public float effectDuration = 2.5f;
    float timer;

    void OnEnable()
    {
        timer = effectDuration;
    }

    void Update()
    {
        // Runs once per enable.
        if (timer > 0)
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                GetComponent<ParticleSystem>().Stop(true);
                CFX_Demo_Translate comp = gameObject.GetComponent<CFX_Demo_Translate>();
                if (comp != null)
                    comp.enabled = false;
            }
        }
    }
}
