// Working replacement for NGUI's UIAtlas (not NGUI): gives the texture of the atlas material.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	[SerializeField] Material material;

	public Texture texture { get { return material != null ? material.mainTexture : null; } }
}
