/*
 * Shows the number of available chest rolls, with the label visible only while the count is
 * positive and Show has been called more recently than Hide.
 */
using UI.Common;
using UnityEngine;

namespace Fish2.UI.Lobby.OpenChest
{
	public class UI_ChestRollsCount : UI_Behaviour
	{

		[SerializeField] private UILabel availableRollsLabel;
        private int rollsCount = 0;
        private bool isVisible = true;
		
		protected override void Validate()
		{
			base.Validate();
		}

		public void UpdateRollsCount(int availableRolls)
		{
			// Stored so later Show calls can decide visibility; a count of 0 keeps the label
			// hidden even after Show.
			rollsCount = availableRolls;
			availableRollsLabel.text = availableRolls.ToString();
            UpdateVisibility();
		}

        public void Show()
        {
            isVisible = true;
            UpdateVisibility();
        }

        public void Hide()
        {
            isVisible = false;
            // Zeroing the count means a Show alone stays hidden until UpdateRollsCount supplies a
            // positive value.
            rollsCount = 0;
            UpdateVisibility();
        }

        private void UpdateVisibility()
        {
            if (rollsCount <= 0 || !isVisible)
            {
                gameObject.SetActive(false);
            }
            else
            {
                gameObject.SetActive(true);
            }
        }
	}
}
