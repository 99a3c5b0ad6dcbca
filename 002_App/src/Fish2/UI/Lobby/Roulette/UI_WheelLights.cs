/*
 * Blinks a list of wheel lights in one of two repeating patterns, or turns them all off. Each mode
 * cancels the previous schedule first, so only one pattern runs at a time.
 */
using UnityEngine;

using System.Collections.Generic;
using System;
using PathologicalGames;

namespace Fish2.UI.Lobby.Roulette
{
    public class UI_WheelLights : MonoBehaviour
    {
		#region Inspector
		
		[SerializeField]
		private List<UI_WheelLight> lights;
		
		#endregion
		
		private bool parity;

		public void RunOff()
		{
			CancelInvoke();
			
			foreach(var light in lights)
			{
				light.Turn = false;	
			}
		}
		
		public void RunOn()
		{
			CancelInvoke();
			
			InvokeRepeating("SwitchOn", 0f, 1f);
		}

        public void RunActive()
        {
            CancelInvoke();

            InvokeRepeating("SwitchActive", 0f, 0.5f);
        }
		
		/// <summary>
		/// Every second, all lights switch together, alternating between off and on.
		/// </summary>
		private void SwitchOn()
		{
			for(int i=0;i<lights.Count;i++)
			{
				lights[i].Turn = parity;
			}
			
			parity = !parity;
		}

        private void SwitchActive()
        {
            for (int i = 0; i < lights.Count; i++)
            {
                // Every half second, even and odd lights swap: when parity is false, indices 0, 2,
                // 4 light; when true, indices 1, 3, 5 light.
                lights[i].Turn = i%2 == Convert.ToInt32(parity);
            }

            parity = !parity;
        }
    }
}
