// Working replacement for NGUI's UIInput (not NGUI): keeps the text typed into the field.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	[SerializeField] protected string mValue = "";

	public string value { get { return mValue; } set { mValue = value ?? ""; } }
}
