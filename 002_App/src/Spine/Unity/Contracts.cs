using System.Collections.Generic;
using Spine;

namespace Spine.Unity {
	/// <summary>Provides methods to send and recieve a Mesh as a single submesh.</summary>
	public interface ISingleSubmeshGenerator {
		void FillMesh (SubmeshInstructions instructions, UnityEngine.Mesh meshToFill);
	}

	/// <summary>Provides methods to send and recieve any Mesh including submeshed mesh.</summary>
	public interface ISubmeshedMeshGenerator {
		List<Slot> Separators { get; }
		SubmeshedMeshInstructions GenerateInstructions (Skeleton skeleton);
		/// <summary>
		/// Consumes the instructions that GenerateInstructions returns, so build those first.
		/// </summary>
		SubmeshedMesh GenerateMesh (SubmeshedMeshInstructions wholeMeshInstruction);
	}
}
