/*
 * Shows a single free-chest icon whose `IsAvailible` setter switches between a "ready" look with a
 * looping attention tween and a still "wait" look. The `jumping` flag makes repeated sets of the
 * same value do nothing. The tween is destroyed when the chest goes back to waiting and when the
 * object is destroyed.
 */
using UnityEngine;
using Fish2.UI.Utils;

public class UI_FreeChest : MonoBehaviour
{
    [SerializeField]
    private UISprite icon;

    [SerializeField]
    private float delay;

    private bool jumping;
    private AbstractGoTweenCollection tween;
    /// <summary>
    /// Overwritten in `Awake` with the scale the object starts with, so the reset returns to that
    /// scale rather than to 1.
    /// </summary>
    private Vector3 defaultScale = Vector3.one;

    public bool IsAvailible
    {
        set
        {
            if (value && !jumping)
            {
                jumping = true;
                icon.spriteName = "_icon_free_chest_ready";
                icon.MakePixelPerfect();

                if (tween == null)
                {
                    // The attention tween starts one second later than the inspector `delay`.
                    tween = UI_UtilsTweenFactory.CreateTween_Attention1(transform, scale: 5, time: 0.1f, delay: delay + 1);
                    tween.play();
                }
            }
            else if (!value && jumping)
            {
                jumping = false;
                icon.spriteName = "_icon_free_chest_wait";
                icon.MakePixelPerfect();
                // The scale and rotation are reset because the tween may have stopped
                // mid-animation.
                transform.localScale = defaultScale;
                transform.localRotation = Quaternion.identity;
                // `ClearTween` nulls the tween, so the next switch to ready builds a new one.
                ClearTween();
            }
        }
    }

    private void Awake()
    {
        defaultScale = transform.localScale;
    }

    
    private void OnDestroy()
    {
        ClearTween();
    }

    private void ClearTween()
    {
        if (tween != null) 
        {
            tween.destroy();
            tween = null;
        }
    }
}
