// Working replacement for NGUI's UICamera (not NGUI): the switch that stops NGUI input events.
// Input is not read here; clicks are sent to UIButton/UIToggle/UIEventTrigger by the host.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static bool ignoreAllEvents = false;
}
