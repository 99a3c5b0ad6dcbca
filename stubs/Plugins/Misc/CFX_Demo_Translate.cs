// Working replacement for Cartoon FX's CFX_Demo_Translate demo script (not Cartoon FX): while
// enabled it moves its object along `axis` (in its own space) at `speed` units a second.
using UnityEngine;

public class CFX_Demo_Translate : MonoBehaviour
{
	public float speed = 30.0f;
	public Vector3 axis = Vector3.forward;

	void Update()
	{
		transform.Translate(axis * speed * Time.deltaTime, Space.Self);
	}
}
