/*
 * Spins the roulette wheel so a chosen sector ends under a fixed pointer. Init builds one sector
 * per award, pairs it with the background at the same index and fans the backgrounds evenly around
 * the hub; Run and MountModel rely on that setup. Run measures the clockwise angle from the
 * sector's up direction to the pointer, adds three full turns and plays a two-stage hub rotation.
 * During the spin, award positions are synced to their backgrounds on every update. At the end,
 * onRotationCompleted is raised with the sector index and its award transform.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Fish2.UI.Lobby.Roulette
{
	public class UI_Wheel : MonoBehaviour
	{
        [SerializeField]
        private UI_WheelSectorBackground[] backs;

        [SerializeField]
        private UI_WheelSectorAward[] awards;

        [SerializeField]
        private Transform hub;

        private List<UI_WheelSector> sectors;

        [SerializeField]
        private Transform awardPointer;

        /// <summary>
        /// Initialized with an empty delegate so it can be raised without a null check.
        /// </summary>
        public event Action<int, Transform> onRotationCompleted = (sectorIndex, awardTransfrom) => { };

        [SerializeField]
        private UIWidget container;

        #region Rotation methods

        private static Action<int, Transform> atz;

        #endregion

        [SerializeField]
        private AbstractGoTween rotationTween;


        void Awake()
        {
            SyncAwardPositions();
        }

        public void Run(int sectorIndex)
        {
            // Out-of-range indices are clamped: -1 selects sector 0 and 99 selects the last
            // sector.
            sectorIndex = Mathf.Clamp(sectorIndex, 0, sectors.Count - 1);

            Vector3 targetDirection = sectors[sectorIndex].BackgroundTransform.TransformDirection(Vector3.up);

            // http://forum.unity3d.com/threads/158109-Finding-angle-between-two-Vector3s-(clockwise-not-shortest-path)
            Vector3 vector = awardPointer.transform.position;
            // convert vector to local space
            Vector3 localVector = this.transform.InverseTransformPoint(vector);
            // normalize local vector
            Vector3 normalized = localVector.normalized;
            // transform normalized vector back to world space
            Vector3 directionFromCenter = this.transform.TransformDirection(normalized);
            
            // Signed angle in degrees about the back axis, from the sector's up direction to the
            // pointer direction, in -180..180.
            float angle = Mathf.Rad2Deg * Mathf.Atan2(
                Vector3.Dot(Vector3.back, Vector3.Cross(targetDirection.normalized, directionFromCenter.normalized)), 
                Vector3.Dot(targetDirection.normalized, directionFromCenter.normalized)
            );
            // Wrapping to 0..360 keeps the spin going in one direction.
            if (angle < 0)
            {
                angle = 360 + angle;
            }

			// Adds three extra full turns before settling; for example, a 90 degree offset becomes
			// 1170.
			angle += 1080f;

            // For 1170 degrees, the 80/20 split gives 936 degrees over 3 s accelerating, then 234
            // degrees over 5 s with an elastic settle. Both steps rotate relative to the current
            // angle.
            float firstAngle = angle * 0.8f;
            float secondAngle = angle - firstAngle;

            GoTweenChain chain = new GoTweenChain()
                                    .append(new GoTween(hub.transform, 3f, new GoTweenConfig().setEaseType(GoEaseType.CubicIn).localEulerAngles(Vector3.back * firstAngle, true)))
                                    .append(new GoTween(hub.transform, 5f, new GoTweenConfig().setEaseType(GoEaseType.ElasticOut).localEulerAngles(Vector3.back * secondAngle, true)));
            chain.play();
            
            rotationTween = chain;

            rotationTween.setOnUpdateHandler((x) =>
            {
                SyncAwardPositions();
            });

            rotationTween.setOnCompleteHandler((x) =>
            {
                OnRotationComlete(sectorIndex);
            });

            rotationTween.autoRemoveOnComplete = true;
        }

        private void OnRotationComlete(int sectorIndex)
        {
            onRotationCompleted(sectorIndex, sectors[sectorIndex].AwardTransform);
        }
		
		public void MountModel(global::UI.Model.Roulette.UI_ModelRoulette rouletteModel)
		{
			int totalLots = rouletteModel.Lots.Count;

			for (int i = 0; i < awards.Length; i++)
			{
				// Lots past the end are clamped to the last one; with 8 awards and 6 lots, awards
				// 6 and 7 both show lot 5.
				awards[i].MountModelLot(rouletteModel.Lots[Mathf.Clamp(i, 0, totalLots - 1)]);
			}
		}
		
		public void StateReset()
		{
			if(rotationTween!=null)
			{
				rotationTween.setOnUpdateHandler(null);
				rotationTween.destroy();
			}
		}

        public void Init()
        {
            InitSectors();
        }

		#region Sectors

        [ContextMenu("Align Sectors")]
        private void InitSectors()
        {
            sectors = new List<UI_WheelSector>(awards.Length);

            // backs is indexed by award position, so it needs at least as many entries as awards.
            for (int i = 0; i < awards.Length; i++)
            {
                sectors.Add(new UI_WheelSector(awards[i], backs[i]));
            }

            // With 8 backgrounds, each one is rotated 45 degrees more than the previous one about
            // the forward axis.
            float angle = 360f / backs.Length;

            for (int i = 0; i < sectors.Count; i++)
            {
                UI_WheelSector sector = sectors[i];
                UI_WheelSectorBackground back = backs[i];

                back.transform.localPosition = Vector3.zero;
                back.transform.localRotation = Quaternion.Euler(Vector3.forward * (angle * i));
                back.transform.localScale = Vector3.one;

                sector.Debug(i.ToString());
            }

            SyncAwardPositions();
        }

        private void SyncAwardPositions()
        {
            // Does nothing until InitSectors has built the list, which lets Awake call it.
            if (sectors != null)
            {
                foreach (UI_WheelSector sector in sectors)
                {
                    sector.SyncPositions();
                }
            }
        }

		#endregion
		
		void OnDestroy()
		{
			if(rotationTween!=null)
			{
				rotationTween.destroy();
			}
		}
    }
}
