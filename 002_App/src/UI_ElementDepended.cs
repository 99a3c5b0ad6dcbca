/*
 * Base behaviour that tracks the state of a serialized UI_Element through an overridable
 * OnStateChange hook. It subscribes on initial prepare, unsubscribes before destroy, and replays
 * the current state after each spawn.
 */
using Fish2.UI.Common.Elements;
using UI.Common;
using UnityEngine;

public class UI_ElementDepended : UI_Behaviour
{
#region SERIALIZE_FIELDS
    [SerializeField] private UI_Element element;
#endregion


#region MEMBERS_PROPERTIES
    protected UI_Element Element { get { return element; } }
#endregion


#region UI_BEHAVIOR
    protected override void Validate()
    {
        base.Validate();
    }

    protected override void InitialPrepare()
    {
        base.InitialPrepare();
        element.OnStateChange += OnStateChange;
    }

    protected override void ClearBeforeDestroy()
    {
        base.ClearBeforeDestroy();
        element.OnStateChange -= OnStateChange;
    }

    protected override void ResetAfterSpawn()
    {
        base.ResetAfterSpawn();
        // The element raises no change event on spawn, so its current state is passed in directly.
        OnStateChange(element.State);
    }

    protected virtual void OnStateChange(UI_Element.eState state)
    {
    }
#endregion
}
