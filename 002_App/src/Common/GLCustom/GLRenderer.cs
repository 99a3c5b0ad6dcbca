using UnityEngine;

namespace Common.GLCustom
{
	/// <summary>
	/// Base of the shapes drawn with immediate-mode GL lines; a view shows or hides one through
	/// enabled (ComponentCacher turns them all off on a state reset).
	/// </summary>
	public class GLRenderer : MonoBehaviour
	{
		[SerializeField]
		protected Color color = Color.white;
	}
}
