using UnityEngine;
using Spine;

namespace Spine.Unity {
    /// <summary>
    /// As a struct, assigning or passing it copies every field, so changes to a copy never reach
    /// the original. By default skeleton and material are null.
    /// </summary>
    public struct SubmeshInstructions {
        /// <summary>The Skeleton to parse.</summary>
        public Skeleton skeleton;
        /// <summary>The first renderable slot index to include in the instruction.</summary>
        public int startSlot;
        /// <summary>The last renderable slot index to include in this instruction.</summary>
        public int endSlot;
        /// <summary> The material to render this instruction.</summary>
        public Material material;
        /// <summary> The vertex triangle count. vertexCount / 3 = number of triangles. </summary>
        public int triangleCount;
        /// <summary>Vertex array length.</summary>
        public int vertexCount;
        /// <summary> The first vertex index for the generated MeshedMesh's shared vertex buffer</summary>
        public int firstVertexIndex;
    }
}
