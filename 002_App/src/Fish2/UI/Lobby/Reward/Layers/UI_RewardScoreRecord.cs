/*
 * Reward layer whose Reset keeps the continue tip hidden, overriding the base Reset that shows it.
 */
using Fish2.UI.Lobby.Reward.Layers.Base;
using UnityEngine;

namespace Fish2.UI.Lobby.Reward.Layers
{
    public class UI_RewardScoreRecord : UI_RewardBase
    {
        public override void Reset()
        {
            base.Reset();

            ContinueTip.SetActive(false);
        }
    }
}
