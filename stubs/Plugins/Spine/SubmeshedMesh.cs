// Plain stand-in for spine-unity's submesh generator results (not Spine): the tree's mesh
// generator interfaces name these types; nothing builds meshes here.
namespace Spine.Unity
{
	public class SubmeshedMesh { }

	public class SubmeshedMeshInstructions { }
}
