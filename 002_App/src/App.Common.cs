/*
 * Caches this object's Transform plus every Renderer, ParticleSystem, GLRenderer and TextMesh
 * under a given object in serialized arrays, so later lookups scan these arrays instead of the
 * hierarchy. Init fills the caches and must run before the name lookups, SetTextAndEnable or
 * StateReset, which all iterate them. StateReset returns the cached parts to a baseline: texts
 * cleared, particles stopped, GL renderers off.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class ComponentCacher : MonoBehaviour
{
    [HideInInspector][SerializeField]
    Transform       transForm;
    [HideInInspector][SerializeField]
    Renderer[]      renderers;
    [HideInInspector][SerializeField]
    TextMesh[]      textMeshes;
    [HideInInspector][SerializeField]
    Common.GLCustom.GLRenderer []      gls;
    [HideInInspector][SerializeField]
    ParticleSystem[]  particles;
    
    public Common.GLCustom.GLRenderer [] Gls
    {
        get { return gls; }
    }
    public Transform Transform
    {
        get { return transForm; }
    }
    public ParticleSystem[] Particles
    {
        get { return particles; }
    }
    
    /// <summary>
    /// The Transform comes from this component's own GameObject, while the arrays come from obj;
    /// passing true includes inactive children, so parts hidden at Init time are still found later.
    /// </summary>
    public void Init(GameObject obj)
    {
        transForm   = gameObject.GetComponent<Transform>();
        renderers   = obj.GetComponentsInChildren<Renderer>(true);
        particles   = obj.GetComponentsInChildren<ParticleSystem>(true);
        gls         = obj.GetComponentsInChildren<Common.GLCustom.GLRenderer>(true);
        textMeshes  = obj.GetComponentsInChildren<TextMesh>(true);
    }
    /// <summary>
    /// Linear scan with an exact, case-sensitive name match; with duplicate names the first in
    /// hierarchy order wins, and no match gives null.
    /// </summary>
    public ParticleSystem ParticleByName(string name)
    {
        for (var i = 0; i < particles.Length; i++)
        {
            if (particles[i].name.Equals(name))
                return particles[i];    
        }
        return null;
    }
    public Renderer RendererByName(string name)
    {
        for (var i = 0; i < renderers.Length; i++)
        {
            if (renderers[i].name.Equals(name))
                return renderers[i]; 
        }
        return null;
    }
    /// <summary>
    /// Sets the text of the first TextMesh with this name and enables the Renderer found under the
    /// same name, so a text hidden by StateReset shows again.
    /// </summary>
    public TextMesh SetTextAndEnable(string name, string text)
    {
        for (var i  = 0; i < textMeshes.Length; i++)
        {
            if (textMeshes[i].name.Equals(name))
            {
                textMeshes[i].text = text;
                RendererByName(name).enabled = true;
                return textMeshes[i];
            }
        }
        return null;
    }
    public void StateReset()
    {
        foreach (var r in  renderers)
        {
            // Renderers tagged StateReset are switched off and all others on, so the tag marks
            // parts that start hidden.
            r.enabled = !r.CompareTag("StateReset");
        }
        
        foreach (var gl in gls)
        {
            gl.enabled = false; 
        }
        
        foreach (var particle in particles)
        {
            if (particle.isPlaying)
                particle.Stop(true);
        }
        
        foreach (var text in textMeshes)
        {
            text.text = string.Empty;
        }
    }
}
