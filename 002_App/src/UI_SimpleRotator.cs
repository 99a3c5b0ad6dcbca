/*
 * Spins the assigned target about its local Z axis every frame.
 */
using UnityEngine;


public class UI_SimpleRotator : MonoBehaviour
{

	[SerializeField]
	private Transform target;
	
	[SerializeField]
	private float speed = 10f;
	void Update()
	{

		if (target != null)
		{

			// speed is in degrees per second, scaled by frame time.
			target.transform.Rotate(Vector3.forward * speed * Time.deltaTime);

		}

	}

}
