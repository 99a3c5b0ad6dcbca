using System;
using System.Collections.Generic;
using Fish2.UI.Common.Pools;
using PathologicalGames;
using UI.Model.Commercy.Loans;
using UnityEngine;

namespace Fish2.UI.Lobby.Common
{
    /// <summary>
    /// Reveals rewards (loans) one by one: each Next takes the next waiting loan, flies its element
    /// from a given point to the group and hides the one shown before; when the element arrives
    /// OnLoanProcessedEvent tells the owner (which flies the reward to the wallet). ShowAll lays
    /// out every revealed element at the end.
    /// </summary>
    public class UI_LoansGroup : MonoBehaviour
    {
        [SerializeField]
        private UIWidgetFormator formator;

        [SerializeField]
        private float appearTime = 0.35f;

        private readonly List<UI_ModelCommercyLoan> waiting = new List<UI_ModelCommercyLoan>();
        private readonly List<UI_LoanElement> shown = new List<UI_LoanElement>();
        private readonly List<AbstractGoTween> tweens = new List<AbstractGoTween>();

        public event Action<UI_LoanElement, UI_ModelCommercyLoan> OnLoanProcessedEvent;

        /// <summary>
        /// Loans still to reveal.
        /// </summary>
        public int RepaymentsCount
        {
            get { return waiting.Count; }
        }

        public bool IsEmpty
        {
            get { return waiting.Count == 0; }
        }

        public bool IsShowedAll { get; private set; }

        public void Init()
        {
            Clear();
        }

        public void Init(UI_ModelLoanList loans)
        {
            Clear();
            AddRolls(loans.LoanList);
        }

        public void AddRolls(IEnumerable<UI_ModelCommercyLoan> loans)
        {
            waiting.AddRange(loans);
        }

        public void Next(Transform from)
        {
            if (waiting.Count == 0)
            {
                return;
            }
            UI_ModelCommercyLoan loan = waiting[0];
            waiting.RemoveAt(0);
            Next(from, loan);
        }

        public void Next(Transform from, UI_ModelCommercyLoan loan)
        {
            foreach (UI_LoanElement previous in shown)
            {
                previous.gameObject.SetActive(false);
            }
            Transform parent = formator != null ? formator.transform : transform;
            UI_LoanElement element = PoolManager.Pools[UI_Pools.cDefaultPool].Spawn(UI_LoanElement.PrefabName, parent).GetComponent<UI_LoanElement>();
            element.MountModel(loan);
            shown.Add(element);
            element.transform.position = from.position;
            element.transform.localScale = Vector3.one * 0.5f;
            GoTween tween = new GoTween(element.transform, appearTime, new GoTweenConfig()
                .localPosition(Vector3.zero)
                .scale(Vector3.one)
                .setEaseType(GoEaseType.BackOut));
            tween.setOnCompleteHandler(x =>
            {
                tweens.Remove(x);
                if (OnLoanProcessedEvent != null)
                {
                    OnLoanProcessedEvent(element, loan);
                }
            });
            tweens.Add(tween);
            tween.play();
        }

        public void ShowAll()
        {
            foreach (UI_LoanElement element in shown)
            {
                element.gameObject.SetActive(true);
            }
            if (formator != null)
            {
                formator.Reposition();
            }
            IsShowedAll = true;
        }

        /// <summary>
        /// Returns the elements hidden by later ones to the pool.
        /// </summary>
        public void ClearHidedElements()
        {
            for (int i = shown.Count - 1; i >= 0; i--)
            {
                if (!shown[i].gameObject.activeSelf)
                {
                    Despawn(shown[i]);
                    shown.RemoveAt(i);
                }
            }
        }

        public void Clear()
        {
            foreach (AbstractGoTween tween in tweens)
            {
                tween.destroy();
            }
            tweens.Clear();
            foreach (UI_LoanElement element in shown)
            {
                Despawn(element);
            }
            shown.Clear();
            waiting.Clear();
            IsShowedAll = false;
        }

        private static void Despawn(UI_LoanElement element)
        {
            if (element != null)
            {
                element.gameObject.SetActive(true);
                element.DespawnSelf();
            }
        }
    }
}
