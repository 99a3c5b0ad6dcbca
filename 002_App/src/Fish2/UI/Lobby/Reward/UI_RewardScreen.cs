/*
 * Reward screen that shows one reward layer per opening, cycling through the layers in order while
 * a sun-ray effect runs. Closing stops both the current layer and the rays.
 */
using App;
using UnityEngine;
using UI.Common;
using GoEasing;
using UI.Model;
using Fish2.UI.Lobby.Reward.Layers.Base;
using Fish2.UI.Common.Elements;
using Fish2.UI.Lobby.Common.Screens;
using Fish2.UI.Common.Pools;

namespace Fish2.UI.Lobby.Reward
{
    public class UI_RewardScreen : UI_Screen
    {
        public enum eRewardType
        {
            ScoreRecord,
            WeekRank,
            Count
        }

        [SerializeField]
        private Fish2.UI.Common.UI_LayeredElement layers;

        [SerializeField]
        private UI_SunRays sun;

        private Layers.Base.UI_RewardBase current;

        protected override void Awake()
        {
            base.Awake();
        }

		private int ____i = 0;

        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);

            sun.Run();

            // The counter wraps at the layer count, so with two layers successive openings show 0,
            // 1, 0, 1.
            PrepareForRewardType((eRewardType)____i++);

            if (____i >= layers.Layers.Length)
            {
                ____i = 0;
            }
        }

		private void PrepareForRewardType(eRewardType rewardType)
		{
			int typeValue = (int)rewardType;

			layers.TurnExcept(false, typeValue);
			
			// The selected layer must carry a UI_RewardBase; it is reset on each selection and
			// stopped on close.
			current = layers.Layers[typeValue].GetComponent<UI_RewardBase>();
			
			current.Reset();
		}

        protected override void OnClose(bool isSaveState)
        {
            base.OnClose(isSaveState);

			if(current!=null)
			{
				current.Stop();
				current = null;
			}

            sun.Stop();
        }
    }
}
