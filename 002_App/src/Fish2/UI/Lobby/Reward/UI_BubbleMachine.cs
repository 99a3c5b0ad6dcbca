/*
 * Drives a set of looping bubbles over a container. Run spawns Settings.BubblesCount bubbles that
 * rise through the whole container. Each time a bubble blows out, it is re-emerged from a band
 * just below the container. Stop, also called from OnDestroy, unsubscribes and despawns every
 * bubble.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Fish2.UI.Lobby.Reward
{
    public class UI_BubbleMachine : MonoBehaviour
    {
        [Serializable]
        public class Tuple
        {
            public float Base;
            public float Addition;

            /// <summary>
            /// Returns a value between Base and Base + Addition; for example, Base 2 and Addition 1
            /// give a value in 2..3.
            /// </summary>
            public float Next()
            {
                return Base + UnityEngine.Random.value * Addition;
            }
        }

        [Serializable]
        public class Settings
        {
            public int BubblesCount = 35;
            public Tuple Scale = new Tuple();
            public Tuple Duration = new Tuple();
            public Tuple DurationShade = new Tuple();
            public Tuple SplineVertices = new Tuple();
            public Tuple HorizontalSpread = new Tuple();
            public Tuple VerticalVariation = new Tuple();
        }

        [SerializeField]
    	private UIWidget container;

        private List<UI_Bubble> bubbles = new List<UI_Bubble>();
		
        [SerializeField]
        private float[] cTotalAmplitude = new float[4] { 0f, 1f, 0, 1 };
        [SerializeField]
        private float[] cBeyondAmplitude = new float[4] { 0, -0.4f, 0, 1 };
		
        [SerializeField]
        private Settings settings = new Settings();
		
		public void Run()
		{
            // Each call adds another full set, so calling Run twice without Stop doubles the
            // bubbles.
            for (int i = 0; i < settings.BubblesCount; i++)
			{
                UI_Bubble instance = UI_Bubble.Create(container.transform, container, settings);
                bubbles.Add(instance);
                instance.OnBlowOut += OnBlowOut;
                instance.Emerge(cTotalAmplitude);
                NGUITools.MarkParentAsChanged(instance.gameObject);
            }
		}

        private void OnBlowOut(UI_Bubble bubble)
        {
            bubble.Emerge(cBeyondAmplitude);
        }
		
		public void Stop()
		{
			while(bubbles.Count>0)
			{
				UI_Bubble bubble = bubbles[0];
                bubble.OnBlowOut -= OnBlowOut;
				bubble.DespawnSelf();
				
				bubbles.RemoveAt(0);
			}
		}

        void OnDestroy()
        {
            Stop();
        }
    }
}
