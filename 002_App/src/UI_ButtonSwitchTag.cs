/*
 * Opens the configured UI tag (ScreenMe unless changed in the inspector) when this object is
 * clicked, and plays the standard button-click sound.
 */
using Fish2.UI.Common.Elements.Tags;
using UI.Model;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using UI.Model.Blobs;
using UI.Model.Social;
using UnityEngine;
using AudioToolkitHelpers;

public class UI_ButtonSwitchTag : MonoBehaviour
{
    [SerializeField]
    private UI_Tag targetTag = UI_Tag.ScreenMe;

    private void OnClick()
    {
        UI_TagTree.Open(targetTag);

        AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play("c_btn_click");
    }
}
