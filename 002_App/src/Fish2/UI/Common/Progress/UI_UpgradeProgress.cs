/*
 * Shows a row of upgrade sections from two numbers. Sections up to Value are filled, the next
 * PotentialCount sections pulse as potential, and the rest are hidden; changing either property
 * redraws every section.
 */
using UnityEngine;

namespace Fish2.UI.Common.Progress
{
	public class UI_UpgradeProgress : MonoBehaviour
	{
		[SerializeField] UI_UpgradeSection[] sections;

		private int potentialCount;
		private int value = 10;

		public int Value
		{
			get
			{
				return value;
			}
			set
			{
				// Values outside 0..sections.Length-1 are dropped without a redraw, and so are
				// unchanged values.
				if (value != this.value && value >= 0 && value < sections.Length)
				{
					this.value = value;
					UpdateState();
				}
			}
		}

		public int PotentialCount
		{
			get
			{
				return potentialCount;
			}
			set
			{
				if (value == potentialCount)
				{
					return;
				}
				potentialCount = value;
				UpdateState();
			}
		}

		private void UpdateState()
		{
			for (int i = 0; i < sections.Length; i++)
			{
				if (i <= value)
				{
					sections[i].Show();
					NGUITools.AdjustDepth(sections[i].gameObject, 1000);
				}
				else
				{
					// Example: with Value 2 and PotentialCount 1, sections 0–2 are shown, section
					// 3 pulses and sections 4 onward are hidden.
					if (i - value <= potentialCount)
					{
						sections[i].SetAsPotential();
					}
					else
					{
						sections[i].Hide();
					}
				}
			}
		}
	}
}
