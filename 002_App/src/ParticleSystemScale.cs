/*
 * Scales every recorded particle system relative to baselines captured by Init. Init stores each
 * system's start size and its renderer's length and velocity scales, then resets scale to 1.
 * Scale(value) sets each of those properties to its baseline times value. When
 * isScaleByTransformLossyScale is set, Update runs in edit mode as well as play mode and keeps the
 * scale in step with the transform's average lossy scale.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ParticleSystemScale : MonoBehaviour {
	[SerializeField]
	float scale;

	[SerializeField]
	ParticleInfo[] particlesInfo;

	[SerializeField]
	bool isScaleByTransformLossyScale = false;

	/// <summary>
	/// Plays only the first entry, together with its children, so particlesInfo needs at least one
	/// element.
	/// </summary>
	public void Play(){
		particlesInfo[0].particle.Play(true);
	}

	void Update(){
		if (isScaleByTransformLossyScale == false) {
			return;
		}
		var scl = transform.lossyScale;
		var averageScale = (scl.x + scl.y + scl.z) / 3;

		// Changes of 0.005 or less are ignored. For example, a lossy scale of (1, 1, 1.03)
		// averages 1.01, which is 0.01 away from a scale of 1, so the systems are rescaled.
		if (Mathf.Abs(averageScale - scale) <= 0.005f) {
			return;
		}

		Scale(averageScale);
	}

	public void Scale(float value){
		scale = value;
		for (var i = particlesInfo.Length - 1; i >= 0; i--) {
			var info = particlesInfo[i];
			var main = info.particle.main;
			// The baseline is multiplied rather than the current value, so repeated calls do not
			// compound; a baseline of 2 at scale 1.5 always gives 3.
			main.startSizeMultiplier = info.initSize * scale;
			info.renderInfo.render.lengthScale = info.renderInfo.initLengthScale * scale;
			info.renderInfo.render.velocityScale = info.renderInfo.initVelocityScale * scale;
		}
	}

	[ContextMenu("Scale")]
	public void Scale(){
		Scale(scale);
	}

	[ContextMenu("Init")]
	public void Init(){
		var particles = gameObject.GetComponentsInChildren<ParticleSystem>();
		particlesInfo = new ParticleInfo[particles.Length];
		var i = 0;
		foreach (var ps in particles) {
			particlesInfo[i] = new ParticleInfo() {
				initSize = ps.main.startSizeMultiplier,
				particle = ps,
				renderInfo = new ParticleInfo.RendererInfo() {
					render = ps.GetComponent<ParticleSystemRenderer>()
				}
			};

			// ParticleInfo is a struct, so it is updated through the array index to change the
			// stored element rather than a copy.
			if (particlesInfo[i].renderInfo.render != null) {
				particlesInfo[i].renderInfo.initLengthScale = particlesInfo[i].renderInfo.render.lengthScale;
				particlesInfo[i].renderInfo.initVelocityScale = particlesInfo[i].renderInfo.render.velocityScale;
			}

			++i;
		}

		// The baselines are the current values, so the matching scale is 1.
		scale = 1f;
	}

	[System.Serializable]
	struct ParticleInfo {
		public ParticleSystem particle;
		public float initSize;
		public RendererInfo renderInfo;

		[System.Serializable]
		public struct RendererInfo {
			public ParticleSystemRenderer render;
			public float initVelocityScale;
			public float initLengthScale;
		}
	}
}
