/*
 * Spawns flying icons from a point to one of several target transforms through a static instance
 * that is set in Awake and cleared in OnDestroy. The static RequestFly helpers split a loan amount
 * or a time bonus across several flights. Each flight's callback applies its share, so the sum
 * arrives piece by piece.
 */
namespace Fish2.UI.Common.Flights
{
    using System;
    using global::UI.Model.Commercy.Loans;
    using UnityEngine;

    public class UI_Flights : MonoBehaviour
    {
        private const int cMaxQuantity = 40;
        private static UI_Flights instance = null;
        [SerializeField]
        private Transform[] targets;

        private void Awake()
        {
            instance = this;
        }

        public void Fly(eFlyType flyType, Vector3 fromPos, int groupIndex, string icon, Action callback)
        {
            // An out-of-range group index is clamped to the first or last target instead of
            // failing.
            groupIndex = Mathf.Clamp(groupIndex, 0, this.targets.Length - 1);
            UI_FlyingBonus.Create(flyType, fromPos, this.targets[groupIndex], icon, callback);
        }

        private void OnDestroy()
        {
            instance = null;
        }

        public static void RequestFly(Transform sourceTransform, UI_ModelCommercyLoan loan)
        {
            // The number of flights is ceil(LendAmount / StackSize), capped at 40. For example,
            // 1000 with a stack of 30 gives ceil(33.3), so 34 flights of 1000/34 = 29 each.
            int num = Mathf.Min(Mathf.CeilToInt((float) (((float) loan.LendAmount) / ((float) loan.VisualData.GlobalUiData.StackSize))), 40);
            int num2 = loan.LendAmount;
            int arg = num2 / Mathf.Max(num, 1);
            // Without delayed adding, the whole amount is charged off at once and the loop below
            // spawns no flights.
            if (!loan.VisualData.GlobalUiData.IsDelayedAddByFly)
            {
                loan.ChargeOff(loan.LendAmount);
            }
            for (int i = 0; i < num; i++)
            {
                // Declared inside the loop, so each callback captures its own share.
                int amountToCharge = arg;
                if ((i + 1) == num)
                {
                    // The last flight takes whatever is left, so the shares add up exactly. In the
                    // 1000 / 34 case, 33 flights of 29 leave 43 for the last one.
                    amountToCharge = num2;
                }
                if (loan.VisualData.GlobalUiData.IsDelayedAddByFly)
                {
                    instance.Fly(eFlyType.ScatterMoney, sourceTransform.position, loan.VisualData.GlobalUiData.StackGroup, loan.VisualData.GetIcon(Fish2.UI.Common.Style.eStyleSize.Small), delegate {
                        AudioController.Play("l_money_din");
                        loan.ChargeOff(amountToCharge);
                    });
                }
                num2 -= amountToCharge;
            }
        }

        public static void RequestFly(eFlyType flyType, string spriteId, Vector3 fromPos, int groupIndex, 
            int count, Action callback)
        {
            // Every flight gets the same callback instance.
            for (int i = 0; i < count; i++)
            {
                instance.Fly(flyType, fromPos, groupIndex, spriteId, callback);
            }
        }

        public static void RequestFly_SeaFood(Vector3 fromPos, float newTime, float currentTime, int count, Action<float> addTimeFunc)
        {
            // A negative gain becomes zero. For example, new 30 and current 20 split over 5
            // flights give 2 per flight.
            float time = Mathf.Max(0f, newTime - currentTime);
            float addTime = time / (float)count;

            for (int i = 0; i < count; i++)
            {
                instance.Fly(eFlyType.SeaFood, fromPos, 0, "_heart", () => {
                    addTimeFunc(addTime);
                    AudioController.Play("a_get_time_from_kill");
                });
            }
        }

        /// <summary>
        /// Exposes the active instance's transform.
        /// </summary>
        public static Transform OverlayTransform =>
            instance.transform;
    }
}
