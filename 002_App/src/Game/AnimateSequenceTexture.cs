/*
 * Flipbook animation that swaps the main texture of a mesh's material at a fixed frame rate, in a
 * coroutine that runs for as long as the component is enabled.
 */
using System.Collections;
using UnityEngine;

namespace Game
{
	public class AnimateSequenceTexture : MonoBehaviour
	{
		[SerializeField] private MeshRenderer meshRenderer = null;

		[SerializeField] private Texture[] textures = null;
		[SerializeField] private float framesPerSeconds = 22;

		private Material material;
		private int frameCounter = 0;
		private int numberOfFrames;

		void Start()
		{
			// Reading .material gives this renderer its own material instance, so swapping
			// textures leaves other users of the shared material unchanged.
			material = meshRenderer.material;
			numberOfFrames = textures.Length;
			// At the default 22 frames per second, the delay is about 0.045 s.
			StartCoroutine(FrameUpdate(1 / framesPerSeconds));
		}

		private IEnumerator FrameUpdate(float delay)
		{
			while (true)
			{
				yield return new WaitForSeconds(delay);

				// The first swap shows index 1, and wraps back to 0 after the last one. textures
				// must not be empty, or the modulo throws.
				frameCounter = (frameCounter + 1) % numberOfFrames;

				material.SetTexture("_MainTex", textures[frameCounter]);
				// The 10×1 tiling is reapplied along with every texture.
				material.SetTextureScale("_MainTex", new Vector2(10, 1));
			}
		}
	}
}
