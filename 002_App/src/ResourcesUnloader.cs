/*
 * When this object is destroyed, unloads each assigned atlas's texture, skipping null atlases and
 * atlases without a texture.
 */
using UnityEngine;

public class ResourcesUnloader : MonoBehaviour {
	[SerializeField]
	private UIAtlas[] atlasses = null;

	private void OnDestroy(){
		foreach (var atlas in atlasses) {
			if(atlas != null && atlas.texture != null){
				Resources.UnloadAsset(atlas.texture);
			}
		}
	}
}
