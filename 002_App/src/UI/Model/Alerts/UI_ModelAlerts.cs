/*
 * Relays alert type codes to onAdded subscribers; the empty initial handler lets Add raise it
 * without a null check.
 */
using System;
using UI.Model.Common;

namespace UI.Model.Alerts
{
	public class UI_ModelAlerts
	{
		public const int COPY_TO_CLIPBOARD = 1;

		public event Action<ushort> onAdded = (ushort type) => { };

		public UI_ModelAlerts()
		{
		}

		public void Add(ushort type)
		{
			onAdded(type);
		}
	}
}
