/*
 * Drives an on-screen virtual joystick whose base jumps to where a drag starts and whose stick
 * follows the pointer inside a circle. The circle's radius is half the background sprite width.
 * The stick offset is also exposed divided by that radius, so each axis lies in -1..1. The
 * input-area callbacks drive it in order. Begin drag moves the base and raises OnBeginDragEvent,
 * each drag clamps the stick through DragStick, and pointer up puts the base back where Awake
 * found it, zeroes the stick and raises OnEndDragEvent. The OnJoystick* callbacks have empty
 * bodies.
 */
using System;

using UnityEngine;
using UnityEngine.EventSystems;

namespace Fish2.UI.Arena.Joystick
{
	[RequireComponent(typeof(BoxCollider2D))]
	public class UI_JoystickV0 : MonoBehaviour, App.Game.Arena.IJoystick
	{
		#region IJoystick

		public Transform Stick
		{
			get { return stick; }
		}

		public float Radius
		{
			get { return radius; }
		}

		public event Action OnBeginDragEvent;
		public event Action OnEndDragEvent;

		public Vector2 PositionNormalized
		{
			get { return positionStick; }
		}

		public bool Active
		{
			get { return gameObject.activeSelf; }
			set { gameObject.SetActive(value); }
		}


		public void OnJoystickPointerDown(PointerEventData eventData)
		{
		}

		public void OnJoystickDrag(PointerEventData eventData)
		{
		}

		public void OnJoystickPointerUp(PointerEventData eventData)
		{
		}

		#endregion

		#region ' State

		private void Awake()
		{
			// The radius is read once, so later changes to the background width are not picked up.
			radius = background.width * 0.5f;

			if (!joystick)
			{
				joystick = gameObject.GetComponent<Transform>();
			}
			// The base's resting world position is saved once, and pointer up returns the base to
			// it.
			positionStart = joystick.transform.position;
		}

		private void OnEnable()
		{
			ResetState();
		}

		public void ResetState()
		{
			// Called from OnEnable, so a re-enabled joystick starts centred with a zero output.
			stick.localPosition = Vector2.zero;
			positionStick.x = 0;
			positionStick.y = 0;
			angle = 0;
		}

		public void OnInputAreaPointerDown(PointerEventData eventData)
		{
		}

		public void OnInputAreaBeginDrag(PointerEventData eventData)
		{
			// Moves the base to the world point hit by the pointer, so the drag is measured from
			// where the finger landed.
			joystick.position = eventData.pointerCurrentRaycast.worldPosition;
			DragStick(Vector2.zero);

			if (OnBeginDragEvent != null)
			{
				OnBeginDragEvent();
			}
		}

		public void OnInputAreaDrag(PointerEventData eventData)
		{
			// InverseTransformPoint turns the pointer's world hit into an offset from the base
			// moved at drag start.
			DragStick(joystick.InverseTransformPoint(eventData.pointerCurrentRaycast.worldPosition));
		}

		public void OnInputAreaPointerUp(PointerEventData eventData)
		{
			joystick.transform.position = positionStart;
			ResetState();

			if (OnEndDragEvent != null)
			{
				OnEndDragEvent();
			}
		}

		#endregion

		#region ' Logic

		public void DragStick(Vector2 localPosition)
		{
			float lenSq = localPosition.x * localPosition.x + localPosition.y * localPosition.y;
			// The length is compared squared, which avoids a square root; angle is written only
			// when the point falls outside the circle.
			if (lenSq > radius * radius)
			{
				angle = Mathf.Atan2(localPosition.y, localPosition.x);

				// The point is projected onto the rim along its own direction. With radius 50,
				// (60,80) becomes (30,40), and the output is then (0.6,0.8).
				localPosition.x = radius * Mathf.Cos(angle);
				localPosition.y = radius * Mathf.Sin(angle);
			}

			positionStick.x = localPosition.x / radius;
			positionStick.y = localPosition.y / radius;

			stick.localPosition = localPosition;
		}

		#endregion

		#region ' Variable

		[SerializeField]
		private Transform stick;

		[SerializeField]
		private Transform joystick;

		[SerializeField]
		// ReSharper disable once InconsistentNaming
		private UISprite background;

		private float radius;

		private Vector2 positionStick;

		public float angle;

		private Vector3 positionStart;

		#endregion
	}
}
