/*
 * A modal type that adds nothing to UI_Modal.
 */
using Fish2.UI.Common;
using Fish2.UI.Lobby.Common.Screens;
using UnityEngine;

namespace Fish2.UI.Lobby.Modal.WheelReceive
{
    public class UI_ModalWheelReceive : UI_Modal
    {

    }
}
