/*
 * Handles the social connect button. When Gizmo.IsStarted is true, a click starts an
 * R_FacebookLink request through RequesterEx and passes in the linked request button.
 */
using Fish2.UI.Common.Elements;
using UnityEngine;
using Requests = App.Game.Requesting.Requests;
using App.Game.Requesting;
using BelteDex;

public class UI_ButtonSocialConnect : MonoBehaviour
{
    [SerializeField] private Fish2.UI.Lobby.Common.UI_RequestButton socialRequestButton;

    private void Awake()
    {
    }

    public void HandleSocialConnectClick()
    {
        if(Gizmo.IsStarted)
        {
            RequesterEx.RequestStartWithArgs<Requests.R_FacebookLink>(socialRequestButton);
        }
    }
}
