/*
 * Reads one binary navigation tile file into arrays of vertices, polygons, links, detail
 * sub-meshes, bounding-volume nodes and off-mesh connections, then turns them into a hidden Unity
 * mesh with a collider for raycasting. NavMeshHeader.Load checks the magic and version and
 * supplies the counts that drive NavMeshTile.Load, so the order of reads must match the file
 * layout exactly. BuildUnityMesh joins the base and detail vertices, splits polygons into
 * triangles, appends the detail triangles, and records which polygon each triangle came from. Hit
 * and TriangleIndexToPolygonIndex then map a ray hit back to a polygon. NavMeshUtility holds the
 * stream and XML helpers and loads a NavMesh for each "agent*" subfolder.
 */
namespace PelviZa.Navigation
{
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Navigation mesh header structure basing.
/// </summary>
public class NavMeshHeader
{
	/// <summary>
	/// Nav-mesh file magic identifier.
	/// </summary>
	public const uint NAVMESH_MAGIC = 0x444E4156;
	/// <summary>
	/// Nav-mesh file version number.
	/// </summary>
	public const uint NAVMESH_VERSION = 7;

	/// <summary>
	/// Fields are declared in the same order that Load reads them from the stream.
	/// </summary>
	public uint magic;
    public uint version;		
	public int x, y, layer;
    public uint userId;
	public uint polyCount, vertCount, maxLinkCount;
    public uint detailMeshCount, detailVertCount, detailTriCount;
    public uint bvNodeCount;
    public uint offMeshConCount;
    public uint offMeshBase;
	public float walkableHeight;		///< Minimum floor to 'ceiling' height that will still allow the floor area to be considered walkable.
	public float walkableRadius;
	public float walkableClimb;
	public Vector3 bmin;
	public Vector3 bmax;		
	public float bvQuantFactor;	        ///< The bounding volume quantization factor. 
	
	/// <summary>
	/// Reads the header field by field with BinaryReader, which is little-endian. It returns null
	/// when the magic or version differs, leaving the stream partway through the header.
	/// </summary>
	public static NavMeshHeader Load(BinaryReader reader)
	{
		// The leading four-byte size is discarded without any check.
		reader.ReadUInt32(); //skip size
		NavMeshHeader header = new NavMeshHeader();
		header.magic = reader.ReadUInt32();
		if(header.magic != NAVMESH_MAGIC)
		{
			return null;
		}
		
		header.version = reader.ReadUInt32();
		if(header.version != NAVMESH_VERSION)
		{
			return null;
		}
		
		header.x = reader.ReadInt32();
		header.y = reader.ReadInt32();
		header.layer = reader.ReadInt32();
		header.userId = reader.ReadUInt32();
		header.polyCount = reader.ReadUInt32();
		header.vertCount = reader.ReadUInt32();
		header.maxLinkCount = reader.ReadUInt32();
		header.detailMeshCount = reader.ReadUInt32();
		header.detailVertCount = reader.ReadUInt32();
		header.detailTriCount = reader.ReadUInt32();
		header.bvNodeCount = reader.ReadUInt32();
		header.offMeshConCount = reader.ReadUInt32();
		header.offMeshBase = reader.ReadUInt32();
		
		header.walkableHeight = reader.ReadSingle();
		header.walkableRadius = reader.ReadSingle();
		header.walkableClimb = reader.ReadSingle();
		header.bmin = NavMeshUtility.ReadVector3(reader);
		header.bmax = NavMeshUtility.ReadVector3(reader);
		header.bvQuantFactor = reader.ReadSingle();
		return header;
	}
}

/// <summary>
/// Holds the parsed arrays of one tile and the Unity objects built from them. Load must run first,
/// and BuildUnityMesh must run before Hit or TriangleIndexToPolygonIndex give useful results.
/// </summary>
public class NavMeshTile
{
	private NavMeshHeader fileHeader_;

	private Vector3[] vertices_;			
	private Polygon[] polygons_;	

	private PolygonLink[] links_;
		
	private PolygonSubMesh[] polygonSubMeshes_;				
	private Vector3[] subMeshesVertices_;			
	private TriangleData[] subMeshesTriangles_;

	private BVNode[] bvNodes_;
	private OffMeshConnection[] offMeshConections_;

	private Mesh unityMesh_;
	private GameObject gameObject_;
	private MeshCollider meshCollider_ = new MeshCollider();
	/// <summary>
	/// Guards the publication of unityMesh_, gameObject_ and meshCollider_ in BuildUnityMesh
	/// against reads in GetUnityMesh.
	/// </summary>
	private object unityMeshSync_ = new object();
	/// <summary>
	/// Entry t is the index in polygons_ of Unity triangle t. It stays null until BuildUnityMesh
	/// runs.
	/// </summary>
	private int[] triangleToPolygon_;
	
	private NavMeshTile(NavMeshHeader fileHeader)
	{
		fileHeader_ = fileHeader;
	}

	private NavMeshTile() {}

	public Vector3[] vertices
	{
		get{ return vertices_; }
		set{ vertices_ = value; }
	}
	
	public Polygon[] polygons
	{
		get{ return polygons_; }
		set{ polygons_ = value; }
	}
	
	public PolygonLink[] links
	{
		get{ return links_; }
		set{ links_ = value; }
	}
	
	public PolygonSubMesh[] polygonSubMeshes
	{
		get{ return polygonSubMeshes_; }
		set{ polygonSubMeshes_ = value; }
	}
	
	public Vector3[] subMeshesVertices
	{
		get{ return subMeshesVertices_; }
		set{ subMeshesVertices_ = value; }
	}
	
	public TriangleData[] subMeshesTriangles
	{
		get{ return subMeshesTriangles_; }
		set{ subMeshesTriangles_ = value; }
	}

	public BVNode[] bvNodes
	{
		get{ return bvNodes_; }
		set{ bvNodes_ = value; }
	}
	
	public OffMeshConnection[] offMeshConections
	{
		get{ return offMeshConections_; }
		set{ offMeshConections_ = value; }
	}
	
	public NavMeshHeader fileHeader
	{
		get{ return fileHeader_; }
		set{ fileHeader_ = value; }
	}
		
	/// <summary>
	/// Load navigation mesh from nav file.
	/// </summary>
	/// <param name="fileName"> File name. </param>
	public static NavMeshTile Load(string fileName)
	{
	    // An open failure is logged and returns null. A header failure instead returns a tile
	    // whose arrays and fileHeader are all null.
	    FileStream file = null;
		BinaryReader reader = null;
		try {
	        file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
	       	reader = new BinaryReader(file);
	    }
	    catch (Exception e)  {
	        Debug.LogError(e.ToString());
			return null;
	    }
		
		NavMeshHeader fileHeader = NavMeshHeader.Load(reader);
		if(fileHeader == null)
		{
			reader.Close();
			file.Close();
			return new NavMeshTile();
		}

		NavMeshTile tile = new NavMeshTile(fileHeader);

		//Parsing the navigation file

		//The vertices of the mesh
		tile.vertices = fileHeader.vertCount > 0 ? new Vector3[ fileHeader.vertCount ] : null;
		// Sections are read in the fixed file order. A zero count leaves the matching array null
		// rather than empty.
		for(int i = 0; i < fileHeader.vertCount; ++i)
		{
			tile.vertices[i] = NavMeshUtility.ReadVector3(reader);
		}

		tile.polygons = fileHeader.polyCount > 0 ? new Polygon[ fileHeader.polyCount ] : null;
		for(int i = 0; i < fileHeader.polyCount; ++i)
		{
			tile.polygons[i] = Polygon.Load(reader);
		}

		tile.links = fileHeader.maxLinkCount > 0 ? new PolygonLink[ fileHeader.maxLinkCount ] : null;
		for(int i = 0; i < fileHeader.maxLinkCount; ++i)
		{
			tile.links[i] = PolygonLink.Load(reader);
		}
		
		tile.polygonSubMeshes = fileHeader.detailMeshCount > 0 ? new PolygonSubMesh[ fileHeader.detailMeshCount ] : null;
		for(int i = 0; i < fileHeader.detailMeshCount; ++i)
		{
			tile.polygonSubMeshes[i] = PolygonSubMesh.Load(reader);
		}

		tile.subMeshesVertices = fileHeader.detailVertCount > 0 ? new Vector3[ fileHeader.detailVertCount ] : null;
		for(int i = 0; i < fileHeader.detailVertCount; ++i)
		{
			tile.subMeshesVertices[i] = NavMeshUtility.ReadVector3(reader);
		}

		tile.subMeshesTriangles = fileHeader.detailTriCount > 0 ? new TriangleData[ fileHeader.detailTriCount ] : null;
		for(int i = 0; i < fileHeader.detailTriCount; ++i)
		{
			tile.subMeshesTriangles[i] = TriangleData.Load(reader);
		}

		tile.bvNodes = fileHeader.bvNodeCount > 0 ? new BVNode[ fileHeader.bvNodeCount ] : null;
		for(int i = 0; i < fileHeader.bvNodeCount; ++i)
		{
			tile.bvNodes[i] = BVNode.Load(reader);
		}
		
		tile.offMeshConections = fileHeader.offMeshConCount > 0 ? new OffMeshConnection[ fileHeader.offMeshConCount ] : null;
		for(int i = 0; i < fileHeader.offMeshConCount; ++i)
		{
			tile.offMeshConections[i] = OffMeshConnection.Load(reader);
		}
		reader.Close();
		file.Close();
		return tile;
	}
		
	/// <summary>
	/// Off-mesh connection polygons are skipped. Every other polygon is split as a fan from its
	/// first vertex, so a five-vertex polygon gives (v0,v1,v2), (v0,v2,v3) and (v0,v3,v4), and each
	/// of those triangles is bound to index i.
	/// </summary>
	private void ProcessPolygons(List<int> triangleIndexes, List<int> bindToPolygon)
	{
		if(polygons_ == null)
		{
			return;
		}
		for(int i = 0; i < polygons_.Length; ++i)
		{
			Polygon polygon = polygons_[i];
			if(polygon.type == (byte)PolygonType.OFFMESH_CONNECTION)
			{
				continue;
			}
	
			if(polygon.vertCount == 3)
			{
				for(int j = 0; j < 3; ++j)
				{
					triangleIndexes.Add((int)(polygon.vertices[j]));
				}
				bindToPolygon.Add(i);
			}
			else
			{
			    for (int j = 1; j < polygon.vertCount-1; ++j)
			    {
					triangleIndexes.Add((int)(polygon.vertices[0]));
					triangleIndexes.Add((int)(polygon.vertices[j]));
					triangleIndexes.Add((int)(polygon.vertices[j+1]));
					bindToPolygon.Add(i);
			    }
			}
		}
	}
		
	/// <summary>
	/// Sub-mesh p is paired with polygon p by index. Each detail triangle is appended after the
	/// polygon triangles, and bindToPolygon grows in step with them.
	/// </summary>
	private void ProcessSubMeshes(List<int> triangleIndexes, List<int> bindToPolygon)
	{
		if(polygonSubMeshes_ == null)
		{
			return;
		}
		for(int p = 0; p < polygonSubMeshes_.Length; ++p)
		{
			PolygonSubMesh subMesh = polygonSubMeshes_[p];
			for(uint k = 0; k < subMesh.TriCount; ++k)
			{
				uint triIndex = polygonSubMeshes_[p].TriBase + k;
				TriangleData triangle = subMeshesTriangles_[triIndex];
				int vCount = polygons_[p].vertCount;
				for(int i = 0; i < 3; ++i)
				{
					// Indices below the polygon's vertex count name the polygon's own vertices.
					// Higher indices name detail vertices, which sit after vertices_ in the
					// combined array. With vCount 4, index 5, VertBase 10 and 100 base vertices,
					// the result is 5+100+10-4 = 111, which is detail vertex 11, or VertBase plus
					// (5-4).
					int index = triangle.Index[i] < vCount ? polygons_[p].vertices[ triangle.Index[i] ]
						: (int)(triangle.Index[i] + vertices_.Length + subMesh.VertBase - vCount);
						
					triangleIndexes.Add(index);								
				}
				bindToPolygon.Add(p);
			}
		}		
	}
	
	/// <summary>
	/// Returns early without changing anything when there are no polygons or no vertices at all.
	/// Otherwise it builds the mesh and creates a new GameObject that carries a collider.
	/// </summary>
	public void BuildUnityMesh(GameObject parentObject, string name)
	{
		if(polygons_ == null)
		{
			return;
		}
		List<int> triangleIndexes = new List<int>( 3 * polygons_.Length );
		int submeshesVerticesCount = subMeshesVertices_ != null ? subMeshesVertices_.Length : 0;
		int verticesCount = vertices_ != null ? vertices_.Length : 0;
		int globalVerticesCount = verticesCount + submeshesVerticesCount;

		if(globalVerticesCount == 0)
		{
			return;
		}

		// The layout is base vertices first, then detail vertices, which is the offset
		// ProcessSubMeshes relies on.
		Vector3[] globalVertices = new Vector3[globalVerticesCount];
		List<int> bindToPolygon = new List<int>(polygons_.Length);
		if(vertices_ != null)
		{
			vertices_.CopyTo(globalVertices, 0);
		}
		
		if(subMeshesVertices_ != null)
		{
			subMeshesVertices_.CopyTo(globalVertices, verticesCount);
		}
		//Create triangle list from polygons
		ProcessPolygons(triangleIndexes, bindToPolygon);
		
		//Process submeshes
		ProcessSubMeshes(triangleIndexes, bindToPolygon);

		int[] globalTriangles = triangleIndexes.ToArray();
		// Unity triangle t uses globalTriangles[3t..3t+2], and this array has one entry per
		// triangle in the same order.
		triangleToPolygon_ = bindToPolygon.ToArray();

		Mesh curMesh = new Mesh();
		curMesh.vertices = globalVertices;
		curMesh.triangles = globalTriangles;
		// Normals and bounds are computed from the final vertices and triangles, before the mesh
		// is published.
		curMesh.RecalculateNormals();
		curMesh.RecalculateBounds();
		// Only the assignments are locked. The mesh itself is built outside the lock.
		lock(unityMeshSync_)
		{
			gameObject_ = new GameObject();
			gameObject_.AddComponent<MeshCollider>();
			meshCollider_ = gameObject_.GetComponent<MeshCollider>();
			unityMesh_ = curMesh;
			if(meshCollider_ != null)
			{
				meshCollider_.sharedMesh = unityMesh_;
			}
			
			gameObject_.name = name;
			// HideAndDontSave keeps the object out of the hierarchy and out of saved scenes, so
			// Cleanup is what removes it.
			gameObject_.hideFlags = HideFlags.HideAndDontSave;
			if(parentObject != null)
			{
				gameObject_.transform.parent = parentObject.transform;
			}
		}
	}

	public Mesh GetUnityMesh()
	{
		lock(unityMeshSync_)
		{
			return unityMesh_;	
		}
	}
	
	/// <summary>
	/// Casts against this tile's collider only, with a 5000-unit limit. It returns false once
	/// Cleanup has cleared the collider. The hit's triangleIndex can be passed to
	/// TriangleIndexToPolygonIndex.
	/// </summary>
	public bool Hit(Ray ray, out RaycastHit hit)
	{
		hit = new RaycastHit();
		if(meshCollider_ == null)
		{
			return false;
		}
		return meshCollider_.Raycast(ray, out hit, 5000f);
	}
	
	/// <summary>
	/// Returns -1 for an index past the end. BuildUnityMesh must have run first, because the lookup
	/// array is null before then.
	/// </summary>
	public int TriangleIndexToPolygonIndex(int triangleIndex)
	{
		int tmpTriIndex = triangleIndex;
		if(tmpTriIndex >= triangleToPolygon_.Length)
		{
			return -1;
		}
		return triangleToPolygon_[tmpTriIndex];
	}

	/// <summary>
	/// Destroys the GameObject at once and drops the mesh and collider references.
	/// triangleToPolygon_ and the parsed arrays are kept.
	/// </summary>
	public void Cleanup()
	{
		if(gameObject_ != null)
		{
			GameObject.DestroyImmediate(gameObject_);
		}
		gameObject_ = null;
		unityMesh_ = null;
		meshCollider_ = null;
	}
}

public class NavMeshUtility
{
	public static Vector3 ReadVector3(BinaryReader reader)
	{
		Vector3 v = new Vector3();
		v.x = reader.ReadSingle();
		v.y = reader.ReadSingle();
		v.z = reader.ReadSingle();
		return v;
	}
		
	/// <summary>
	/// Returns only direct subdirectories whose names start with "agent". On an I/O or argument
	/// error it logs the error and returns null.
	/// </summary>
	public static string[] FindAgentFolders(string dir)
	{
		try
		{
			string[] agentDirs = Directory.GetDirectories(dir, "agent*");
			return agentDirs;
		}
		catch(Exception e)
		{
			Debug.LogError(e);
		}
		return null;
	}

	/// <summary>
	/// Returns null when no agent folders exist. Folders whose NavMesh.Load gives null are skipped,
	/// so the list can be empty.
	/// </summary>
	public static List<NavMesh> LoadNavigationMeshes(string spacePath, GameObject parent)
	{
		string agentFolderPath = spacePath;
		
		string[] agentFolders = FindAgentFolders(agentFolderPath);
		if(agentFolders == null)
		{
			return null;
		}
		if(agentFolders.Length == 0)
		{
			return null;
		}
		
		List<NavMesh> meshes = new List<NavMesh>();
		
		foreach(string agentFolderName in agentFolders)
		{		
			int dirPos = agentFolderName.LastIndexOfAny(new char[] { '/', '\\' } );
			// The folder name is the text after the last '/' or '\', or "unknown" when neither
			// appears.
			string dirName = dirPos != -1 ? agentFolderName.Substring(dirPos + 1) : "unknown"; //Get folder name
			NavMesh mesh = NavMesh.Load(agentFolderName, dirName);
			if(mesh == null)
			{
				continue;
			}
			mesh.BuildUnityMeshes(parent);
			meshes.Add(mesh);
		}
		return meshes;
	}

	/// <summary>
	/// root[name] is the first child element with that name. A missing element or unparsable text
	/// gives defaultValue, and the parse uses the current culture.
	/// </summary>
	public static int GetIntValue(System.Xml.XmlNode root, string name, int defaultValue)
	{
		System.Xml.XmlNode var = root[name];
		if(var == null)
		{
			return defaultValue;
		}
		int value = 0;
		if(!int.TryParse(var.InnerText, out value))
		{
			return defaultValue;
		}
		return value;
	}
	
	/// <summary>
	/// The invariant culture is used, so "1.5" parses as one and a half whatever the system locale.
	/// </summary>
	public static float GetFloatValue(System.Xml.XmlNode root, string name, float defaultValue)
	{
		System.Xml.XmlNode var = root[name];
		if(var == null)
		{
			return defaultValue;
		}
		float value = 0;
		if(!float.TryParse(var.InnerText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
		{
			return defaultValue;
		}
		return value;
	}
	
	/// <summary>
	/// Expects exactly three single-space-separated numbers. A missing element, or a split that
	/// does not give three parts, returns the zero vector. For example, "1 2  3" splits into four
	/// parts because of the double space.
	/// </summary>
	public static Vector3 GetVectorValue(System.Xml.XmlNode root, string name)
	{
		Vector3 value;
		value = new Vector3();
		System.Xml.XmlNode var = root[name];
			if(var == null)
			{
				return value;
			}
			string data = var.InnerText.Trim();
			string[] split = data.Split(new char[] { ' ' } );
			if(split.Length != 3)
			{
				return value;
			}
			// A component that fails to parse becomes 0 because TryParse writes 0 on failure,
			// while the other components keep their parsed values.
			float.TryParse(split[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value.x);
			float.TryParse(split[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value.y);
			float.TryParse(split[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value.z);
			return value;
	}
};

}
