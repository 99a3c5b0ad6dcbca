/*
 * Navigation polygon kinds with explicit values 0 and 1.
 */
namespace PelviZa.Navigation
{
    public enum PolygonType
    {
        GROUND = 0,
        OFFMESH_CONNECTION = 1
    }
}
