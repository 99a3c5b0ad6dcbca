/*
 * Loads a tiled navigation mesh from a folder and shows it in the editor. The folder holds an XML
 * config plus one binary file per tile. NavMesh.Load reads the row and column counts and the mesh
 * parameters from the config, then loads every tile file, and the whole load fails if any step
 * fails. PelviZaNavigationMesh keeps a list of NavMeshData entries added through AddMeshes; it
 * draws their meshes after rendering and outlines every polygon as a gizmo, painting the
 * highlighted one red. NavMesh.Hit only works after GetMeshes has filled its mesh cache, and it
 * records the polygon it hits in a HighlightedPolygon.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

namespace PelviZa.Navigation
{
    [ExecuteInEditMode]
    public class PelviZaNavigationMesh : MonoBehaviour
    {
        /// <summary>
        /// Shared by all instances and created on the first editor render; entries whose own
        /// Material is null are drawn with it.
        /// </summary>
        private static Material defaultMeshMaterial_ = null;

        /// <summary>
        ///   This poly is highlighted when it gets picked by a raycast.
        /// </summary>
        private HighlightedPolygon highlightedPolygon_;

        /// <summary>
        /// The list is created with the component and only AddMeshes and Clear change it. NavMeshes
        /// returns a new array each call, so editing that array leaves the list unchanged.
        /// </summary>
        private List<NavMeshData> navMeshes_ = new List<NavMeshData>();
        public NavMeshData[] NavMeshes { get { return navMeshes_ != null ? navMeshes_.ToArray() : null; } }

        public void SetHighlightedPolygon(HighlightedPolygon polygon)
        {
            highlightedPolygon_ = polygon;
        }

        /// <summary>
        /// Runs only in the Windows or macOS editor. The shared material is created before the
        /// enabled check, so it exists even while the component is disabled. Each mesh of each
        /// enabled entry is drawn once for every material pass whose SetPass succeeds, at the
        /// entry's Origin with no rotation.
        /// </summary>
        void OnRenderObject()
        {
            var platform = Application.platform;
            if (platform != RuntimePlatform.WindowsEditor && platform != RuntimePlatform.OSXEditor)
            {
                return;
            }

            if (defaultMeshMaterial_ == null)
            {
                defaultMeshMaterial_ = new Material(Shader.Find("Sprites/Diffuse"));
                defaultMeshMaterial_.SetColor("_Color", new Color(0.5f, 0.78f, 0.8f));
            }

            if (!enabled)
            {
                return;
            }

            if (navMeshes_ == null)
            {
                return;
            }

            foreach (var navMesh in navMeshes_)
            {
                if (!navMesh.Enabled)
                {
                    continue;
                }

                var material = (navMesh.Material != null) ? navMesh.Material : defaultMeshMaterial_;
                if (material == null)
                {
                    continue;
                }

                foreach (var mesh in navMesh.Meshes)
                {
                    // DrawMeshNow draws with whatever pass was set last, so SetPass must come
                    // right before each draw; a pass that fails to set is skipped instead of
                    // drawing with the previous state.
                    for (var i = 0; i < material.passCount; i++)
                    {
                        if (!material.SetPass(i))
                        {
                            continue;
                        }
                        Graphics.DrawMeshNow(mesh, navMesh.Origin, Quaternion.identity);
                    }
                }
            }
        }

        /// <summary>
        /// Draws only while the object is selected and only in the editor. A missing highlight
        /// gives index -1 and a null tile, so no polygon can match.
        /// </summary>
        void OnDrawGizmosSelected()
        {
            var platform = Application.platform;
            if (platform != RuntimePlatform.WindowsEditor && platform != RuntimePlatform.OSXEditor)
            {
                return;
            }

            int triangleIndex = highlightedPolygon_ != null ? highlightedPolygon_.PolygonIndex : -1;
            NavMeshTile highlightedTile = highlightedPolygon_ != null ? highlightedPolygon_.NavMeshTile : null;

            foreach (var navMeshData in navMeshes_)
            {
                if(!navMeshData.Enabled)
                {
                    continue;
                }

                foreach (var navMeshTile in navMeshData.NavMesh.Tiles)
                {
                    var verts = navMeshTile.vertices;
                    var polygons = navMeshTile.polygons;
                    if (verts == null || polygons == null)
                    {
                        continue;
                    }

                    for (var i = 0; i < polygons.Length; ++i)
                    {
                        // The polygon is red only when the tile is the same object as the
                        // highlighted tile and its position in the polygon array equals the stored
                        // index.
                        Gizmos.color = navMeshTile == highlightedTile && i == triangleIndex ? Color.red : Color.white;
                        var poly = polygons[i];

                        // Draws an edge between each pair of consecutive vertices and then closes
                        // the loop. For vertCount 4 the edges are 0-1, 1-2, 2-3 and then 3-0. Only
                        // the first vertCount entries of the six-slot vertex array are used, as
                        // indices into the tile's vertex array.
                        for (var j = 0; j < poly.vertCount - 1; ++j)
                        {
                            Gizmos.DrawLine(verts[poly.vertices[j]], verts[poly.vertices[j + 1]]);
                        }
                        Gizmos.DrawLine(verts[poly.vertices[poly.vertCount - 1]], verts[poly.vertices[0]]);
                    }
                }
            }
        }

        /// <summary>
        /// Each call appends a new entry, and nothing checks whether the same NavMesh was already
        /// added.
        /// </summary>
        public void AddMeshes(NavMesh navMesh, string name, Material material, bool enabled)
        {
            var mesh = new NavMeshData(navMesh, name, material, enabled);
            navMeshes_.Add(mesh);
        }

        /// <summary>
        /// Calls Cleanup on every wrapped NavMesh before emptying the list, so their tile resources
        /// and hidden GameObjects are destroyed and not just dropped.
        /// </summary>
        public void Clear()
        {
            if(navMeshes_ == null)
            {
                return;
            }
            foreach (var navMesh in navMeshes_)
            {
                navMesh.NavMesh.Cleanup();
            }
            navMeshes_.Clear();
        }
    }

    /// <summary>
    /// An index of -1 means nothing is highlighted. Clear resets the tile and the index but leaves
    /// the Polygon value from the last Set in place.
    /// </summary>
    public class HighlightedPolygon
    {
        NavMeshTile navMeshTile_;
        int polygonIndex_ = -1;
        Polygon polygon_;

        public HighlightedPolygon()
        {
        }

        public NavMeshTile NavMeshTile
        {
            get
            {
                return navMeshTile_;
            }
        }

        public int PolygonIndex
        {
            get
            {
                return polygonIndex_;
            }
        }

        public Polygon Polygon
        {
            get
            {
                return polygon_;
            }
        }

        public void Clear()
        {
            polygonIndex_ = -1;
            navMeshTile_ = null;
        }

        /// <summary>
        /// A null tile is treated as a clear. Otherwise the polygon struct is copied out of the
        /// tile's array at polygonIndex, and an index outside that array throws.
        /// </summary>
        public void Set(NavMeshTile navMeshTile, int polygonIndex)
        {
            if (navMeshTile == null)
            {
                Clear();
                return;
            }

            navMeshTile_ = navMeshTile;
            polygonIndex_ = polygonIndex;
            polygon_ = navMeshTile.polygons[polygonIndex];
        }
    }


    /// <summary>
    ///  Wraps a PelviZa nav mesh. 
    /// </summary>
    public class NavMesh
    {
        /// <summary>
        /// The number of tile columns and rows read from the config; Load reads one tile file for
        /// each row and column pair.
        /// </summary>
        int cols_;

        int rows_;

        Vector3 origin_ = Vector3.zero;
        public Vector3 origin { get { return origin_; } set { origin_ = value; } }

        float tileWidth_;
        public float tileWidth { get { return tileWidth_; } set { tileWidth_ = value; } }

        float tileHeight_;
        public float tileHeight { get { return tileHeight_; } set { tileHeight_ = value; } }

        int maxTiles_;
        public int maxTiles { get { return maxTiles_; } set { maxTiles_ = value; } }

        int maxPolygons_;
        public int maxPolygons { get { return maxPolygons_; } set { maxPolygons_ = value; } }

        List<NavMeshTile> tiles_ = new List<NavMeshTile>();

        string name_ = string.Empty;
        public string Name { get { return name_; } }

        List<Mesh> meshes_ = new List<Mesh>();
        GameObject gameObject_;
        /// <summary>
        /// Set by Hit when a ray lands on a polygon and cleared when a ray misses every tile.
        /// </summary>
        HighlightedPolygon highlightedPolygon_ = new HighlightedPolygon();

        public List<NavMeshTile> Tiles
        {
            get
            {
                return tiles_;
            }
        }

        /// <summary>
        ///   Current highlighted poly.
        /// </summary>
        public HighlightedPolygon Highlighted
        {
            // Returns null rather than an object whose index is -1, so callers only need a null
            // check.
            get
            {
                if (highlightedPolygon_.PolygonIndex == -1)
                {
                    return null;
                }
                return highlightedPolygon_;
            }
        }

        /// <summary>
        /// Add a tile file into navmesh.
        /// </summary>
        void Add(NavMeshTile tile)
        {
            tiles_.Add(tile);
        }

        /// <summary>
        /// Private, so Load is the only way to create an instance. The GameObject is hidden and
        /// never saved, and it becomes the parent of the tile meshes when BuildUnityMeshes gets a
        /// null parent.
        /// </summary>
        NavMesh(string name)
        {
            name_ = name;
            gameObject_ = new GameObject();
            gameObject_.name = name;
            gameObject_.hideFlags = HideFlags.HideAndDontSave;
        }

        /// <summary>
        /// Returns false when the file fails to load or when the navmesh.xml or dtNavMeshParams
        /// element is missing. Values read before a failure stay on the mesh. Missing values
        /// default to 0. A null XmlResolver stops the document from fetching external resources.
        /// </summary>
        static bool LoadConfig(NavMesh mesh, string confPath)
        {
            var navMeshConf = new System.Xml.XmlDocument();
            navMeshConf.XmlResolver = null;
            try
            {
                navMeshConf.Load(confPath);
            }
            catch (System.Exception ex)
            {
                Debug.LogError("Exception while loading nav mesh config: " + ex);
                return false;
            }

            var xmlNavMesh = navMeshConf["navmesh.xml"];
            if (xmlNavMesh == null)
            {
                return false;
            }

            mesh.rows_ = NavMeshUtility.GetIntValue(xmlNavMesh, "rows", 0);
            mesh.cols_ = NavMeshUtility.GetIntValue(xmlNavMesh, "cols", 0);

            var recastConfig = xmlNavMesh["dtNavMeshParams"];
            if (recastConfig == null)
            {
                return false;
            }

            mesh.maxPolygons = NavMeshUtility.GetIntValue(recastConfig, "maxPolys", 0);
            mesh.maxTiles = NavMeshUtility.GetIntValue(recastConfig, "maxTiles", 0);            
            mesh.tileWidth = NavMeshUtility.GetFloatValue(recastConfig, "tileWidth", 0);
            mesh.tileHeight = NavMeshUtility.GetFloatValue(recastConfig, "tileHeight", 0);
            mesh.origin = NavMeshUtility.GetVectorValue(recastConfig, "orig");

            return true;
        }

        /// <summary>
        /// Load nav mesh from preprocessed resources.
        /// </summary>
        public static NavMesh Load(string path, string name)
        {
            // Tiles load in row-major order. With rows 2 and cols 3 it reads tile_0_0.data,
            // tile_0_1.data, tile_0_2.data, then tile_1_0.data through tile_1_2.data, six tiles in
            // all. If the config fails or any single tile fails, the result is null.
            var confPath = Path.Combine(path, "navmesh.xml");
            var mesh = new NavMesh(name);
            if (!LoadConfig(mesh, confPath))
            {
                return null;
            }

            for (var row = 0; row < mesh.rows_; ++row)
            {
                for (var col = 0; col < mesh.cols_; ++col)
                {
                    var tileFileName = string.Format("tile_{0}_{1}.data", row, col);
                    var tilePath = Path.Combine(path, tileFileName);
                    var tile = NavMeshTile.Load(tilePath);
                    if (tile == null)
                    {
                        return null;
                    }

                    mesh.Add(tile);
                }
            }

            return mesh;
        }

        /// <summary>
        /// Tiles without a file header are skipped. Each mesh is named from this mesh's name and
        /// the header's x and y.
        /// </summary>
        public void BuildUnityMeshes(GameObject parentObject)
        {
            foreach(var tile in tiles_)
            {
                var fileHeader = tile.fileHeader;
                if(fileHeader == null)
                {
                    continue;
                }
                var tileName = string.Format("BWNavMesh-{0}-{1}_{2}", name_, fileHeader.x, fileHeader.y);
                tile.BuildUnityMesh(parentObject != null ? parentObject : gameObject_, tileName);
            }

        }

        /// <summary>
        /// Fills the cache once: after it holds at least one mesh, later calls return the same list
        /// without asking the tiles again. If no tile yields a mesh, the list stays empty and the
        /// next call tries again.
        /// </summary>
        public List<Mesh> GetMeshes()
        {
            if (meshes_.Count != 0)
            {
                return meshes_;
            }

            foreach (var tile in tiles_)
            {
                var unityMesh = tile.GetUnityMesh();
                if (unityMesh == null)
                {
                    continue;
                }
                meshes_.Add(unityMesh);
            }

            return meshes_;
        }

        /// <summary>
        /// Returns false without touching the highlight until GetMeshes has filled the cache. Tiles
        /// are tested in list order, and the first hit whose triangle maps to a polygon wins, which
        /// need not be the nearest hit.
        /// </summary>
        public bool Hit(Ray ray)
        {
            if (meshes_.Count == 0)
            {
                return false;
            }

            RaycastHit rayHit;
            foreach (var tile in tiles_)
            {
                if (!tile.Hit(ray, out rayHit))
                {
                    continue;
                }

                int polyIndex = tile.TriangleIndexToPolygonIndex(rayHit.triangleIndex);
                if (polyIndex == -1)
                {
                    continue;
                }
                
                highlightedPolygon_.Set(tile, polyIndex);
                return true;
            }
            highlightedPolygon_.Clear();
            return false;
        }

        /// <summary>
        /// Cleans every tile, then destroys the hidden GameObject. Setting the field to null makes
        /// a second call skip the destroy, though the tiles are cleaned again.
        /// </summary>
        public void Cleanup()
        {
            foreach (var tile in tiles_)
            {
                tile.Cleanup();
            }
            if (gameObject_ != null)
            {
                UnityEngine.Object.DestroyImmediate(gameObject_);
                gameObject_ = null;
            }   
        }
    } // class NavMesh

}
