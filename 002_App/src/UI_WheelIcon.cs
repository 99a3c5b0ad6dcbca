/*
 * Keeps the roulette icon in sync with the roulette model while enabled. The label shows the
 * level, and the background sprite is picked by level. The free marker reports one problem when
 * the spin type is free.
 */
using UnityEngine;

using UI.Model;
using UI.Model.Roulette;
using Fish2.UI.Lobby.Common;

public class UI_WheelIcon : MonoBehaviour
{
    [SerializeField]
    private UILabel level;
    [SerializeField]
    private UISprite background;

    [SerializeField]
    private Fish2.UI.Lobby.Common.UI_Alert freeMarker;

    void OnEnable()
    {
        UI_Model.Roulette.WhenUpdate += HandleWheelModelUpdate;
    }
    void OnDisable()
    {
        UI_Model.Roulette.WhenUpdate -= HandleWheelModelUpdate;
    }

    private void HandleWheelModelUpdate(UI_ModelRoulette rouletteModel)
    {
        string newLevel = rouletteModel.Level.ToString();
        level.text = newLevel;
        // Level 3 selects the sprite named "_wheel_level_3".
        background.spriteName = "_wheel_level_" + newLevel;
        background.MakePixelPerfect();

        // The marker is optional; when unassigned, only the level and background update.
        if (freeMarker != null)
        {
            freeMarker.SetProblems(rouletteModel.SpinType == UI_ModelRoulette.eSpinType.free ? 1 : 0);
        }
    }
}
