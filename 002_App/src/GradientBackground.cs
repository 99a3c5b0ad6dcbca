/*
 * Builds a flat vertical gradient mesh on the assigned MeshFilter. Each color gets a full-width
 * row of two vertices, placed down from the top by the running sum of weights. Each pair of
 * neighbouring rows is joined by two triangles. MeshUpdate, also callable from the context menu,
 * rebuilds the mesh and replaces it.
 */
using UnityEngine;

public class GradientBackground : MonoBehaviour
{
    [SerializeField]
    private MeshFilter meshFilter;
    [SerializeField]
    private Gradient config;
    [SerializeField]
    private Color[] colors = new Color[4];
    [SerializeField]
    private float[] weights = new float[4];
    [SerializeField]
    private Vector2 size = new Vector2(2f, 2f);

    public Color[] ListColors { get { return colors; } }
    public Color[] MeshColors { get { return meshFilter.mesh.colors; } set { meshFilter.mesh.colors = value; } }
    public Gradient Config { get { return config; } }

    [ContextMenu("MeshUpdate")]
    public void MeshUpdate()
    {
        float z = 1f; // z value for vertice position
        float width = size.y; // background height will be equals to y component of size
        float left = -size.x / 2f;
        float right = size.x / 2f;
        float top = size.y / 2f;

        // weights needs at least as many entries as colors; with size.y 2 and weights 0, 0.25,
        // 0.25, 0.5, rows sit at y 1, 0.5, 0, -1.
        int vertCount = this.colors.Length * 2;
        Vector3[] vertices = new Vector3[vertCount];
        Color[] colors = new Color[vertCount];
        float summ = 0f;
        int vertId = 0;
        // generate mesh vertices 
        for (int i = 0; i < vertices.Length; i += 2)
        {
            // add weight to the summ
            summ += weights[vertId];
            // add left and right vertice
            vertices[i] = new Vector3(left, top - (width * summ), z);
            vertices[i + 1] = new Vector3(right, top - (width * summ), z);
            // add same color for each vertice
            colors[i] = this.colors[vertId];
            colors[i + 1] = this.colors[vertId];

            vertId++;
        }
        // generate triangle indices
        int triangleCount = (this.colors.Length - 1);
        // One band lies between each pair of neighbouring rows, with two triangles of three
        // indices each, so four colors give 18 indices.
        int[] triangles = new int[3 * triangleCount * 2];
        for (int i = 0; i < triangleCount; i++)
        {
            // Each band's quad uses row i (2i, 2i+1) and row i+1 (2i+2, 2i+3), with the same
            // winding in both triangles.
            triangles[i * 6] = i * 2;
            triangles[i * 6 + 1] = i * 2 + 1;
            triangles[i * 6 + 2] = i * 2 + 2;
            triangles[i * 6 + 3] = i * 2 + 1;
            triangles[i * 6 + 4] = i * 2 + 3;
            triangles[i * 6 + 5] = i * 2 + 2;
        }
        // create mesh
        Mesh newMesh = new Mesh() { name = "gradientMesh", vertices = vertices, colors = colors, triangles = triangles };
        meshFilter.mesh = newMesh;
    }
}
