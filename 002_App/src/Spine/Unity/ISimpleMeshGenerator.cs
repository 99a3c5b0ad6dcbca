using Spine;

namespace Spine.Unity {
	/// <summary>Provides methods to send and recieve a Mesh as 4 corner vertices.</summary>
	public interface ISimpleMeshGenerator {
		UnityEngine.Mesh GenerateMesh (Skeleton skeleton);
		UnityEngine.Mesh LastGeneratedMesh { get; }
		/// <summary>
		/// This is write-only, so callers must keep track of the scale they set.
		/// </summary>
		float Scale { set; }
	}
}
