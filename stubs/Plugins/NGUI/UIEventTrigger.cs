// Working replacement for NGUI's UIEventTrigger (not NGUI): runs its onClick delegates when the
// object is clicked (the OnClick message).
using System.Collections.Generic;
using UnityEngine;

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	public void OnClick()
	{
		if (enabled) EventDelegate.Execute(onClick);
	}
}
