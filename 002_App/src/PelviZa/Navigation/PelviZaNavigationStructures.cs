/*
 * Describes the fixed-layout records of a tile data file and reads each one from a BinaryReader.
 * Every Load reads the fields in file order, including padding, so the reader ends at the start of
 * the next record. Polygon takes 36 bytes, PolygonSubMesh 12, PolygonLink 16, TriangleData 4 and
 * BVNode 16. Changing any read, its order or its type breaks every record that follows it.
 */
using System;
using UnityEngine;

namespace PelviZa.Navigation
{
    /// <summary>
    /// Represents a polygon (navmesh face)
    /// </summary>
    public struct Polygon
    {
        /// <summary>
        /// Sets both the length of the vertex and neighbour arrays and how many values Load reads
        /// for each, so changing it changes the size of a polygon record.
        /// </summary>
        public const int DT_VERTS_PER_POLYGON = 6;
        public const uint DT_NULL_LINK = 0xffffffff;
        uint firstLink_;
        public uint firstLink { get { return firstLink_; } set { firstLink_ = value; } }

        ushort[] vertices_;
        public ushort[] vertices { get { return vertices_; } }

        ushort[] neighbours_;

        ushort flags_;
        public ushort flags { get { return flags_; } set { flags_ = value; } }

        byte vertCount_;
        public byte vertCount { get { return vertCount_; } }

        /// <summary>
        /// The 6 least significant bits are the area id; bit 6 & 7 the polygon type.
        /// </summary>
        ushort areaAndtype_;

        /// <summary>
        /// Keeps the low six bits. For areaAndtype_ 0x01C5 the area is 5, the type is (0x1C5
        /// &gt;&gt; 6) &amp; 3 = 3 and objectId is 0x1C5 &gt;&gt; 8 = 1.
        /// </summary>
        public byte area
        {
            get
            {
                return (byte)(areaAndtype_ & 0x3f);
            }
        }

        /// <summary>
        /// bit 6 & 7, the polygon type.
        /// </summary>
        public byte type
        {
            get
            {
                return (byte)((areaAndtype_ >> 6) & 3);
            }
        }

        /// <summary>
        /// building id in pelviza.
        /// </summary>
        public byte objectId
        {
            get
            {
                return (byte)(areaAndtype_ >> 8);
            }
        }

        /// <summary>
        /// steep slope limit
        /// </summary>
        byte slopeAngle_;
        public byte slopeAngle { get { return slopeAngle_; } }

        /// <summary>
        /// Reads 4 bytes of link, 12 bytes of vertex indices, 12 bytes of neighbours, then flags,
        /// count, area and type, one skipped byte, the slope byte and one padding byte. The arrays
        /// are always six long, and only the first vertCount vertex entries hold real data. The
        /// neighbours are stored but nothing exposes them.
        /// </summary>
        public static Polygon Load(System.IO.BinaryReader reader)
        {
            var poly = new Polygon();

            poly.vertices_ = new ushort[DT_VERTS_PER_POLYGON];
            poly.neighbours_ = new ushort[DT_VERTS_PER_POLYGON];

            poly.firstLink = reader.ReadUInt32();
            for (var i = 0; i < DT_VERTS_PER_POLYGON; ++i)
            {
                poly.vertices_[i] = reader.ReadUInt16();
            }

            for (var i = 0; i < DT_VERTS_PER_POLYGON; ++i)
            {
                poly.neighbours_[i] = reader.ReadUInt16();
            }

            poly.flags_ = reader.ReadUInt16();
            poly.vertCount_ = reader.ReadByte();
            poly.areaAndtype_ = reader.ReadUInt16();

            // This byte sits between the area and type word and the slope angle, and it is read
            // only to move past it.
            reader.ReadByte();

            poly.slopeAngle_ = reader.ReadByte();

            reader.ReadByte(); // 4 bytes alignment

            return poly;
        }
    }

    /// <summary>
    /// A 12-byte record: two 32-bit offsets, two 8-bit counts and two padding bytes.
    /// </summary>
    public struct PolygonSubMesh
    {
        ///< The offset of the submesh's vertices in the MeshTile's array of vertices.
        uint vertBase_;
        public uint VertBase { get { return vertBase_; } }

        uint triBase_;
        public uint TriBase { get { return triBase_; } }

        byte vertCount_;
        public byte VertCount { get { return vertCount_; } }

        byte triCount_;
        public byte TriCount { get { return triCount_; } }

        public static PolygonSubMesh Load(System.IO.BinaryReader reader)
        {
            var header = new PolygonSubMesh();
            header.vertBase_ = reader.ReadUInt32();
            header.triBase_ = reader.ReadUInt32();
            header.vertCount_ = reader.ReadByte();
            header.triCount_ = reader.ReadByte();
            // 2 bytes padding...
            reader.ReadUInt16();
            return header;
        }
    }

    /// <summary>
    /// A 16-byte record: a 64-bit polygon reference, a 32-bit next value and four single-byte
    /// fields.
    /// </summary>
    public struct PolygonLink
    {
        public ulong polygonRef;
        public uint next;
        public byte edge;
        public byte side;
        public byte bmin;
        public byte bmax;

        public static PolygonLink Load(System.IO.BinaryReader reader)
        {
            return new PolygonLink()
            {
                polygonRef = reader.ReadUInt64(),
                next = reader.ReadUInt32(),
                edge = reader.ReadByte(),
                side = reader.ReadByte(),
                bmin = reader.ReadByte(),
                bmax = reader.ReadByte()
            };
        }
    }

    /// <summary>
    /// Each record is exactly four single bytes kept in a new array.
    /// </summary>
    public struct TriangleData
    {
        byte[] index_;
        public byte[] Index { get { return index_; } }

        public static TriangleData Load(System.IO.BinaryReader reader)
        {
            var data = new TriangleData();
            data.index_ = new byte[4];
            for (var i = 0; i < 4; ++i)
            {
                data.index_[i] = reader.ReadByte();
            }

            return data;
        }

    }

    /// <summary>
    /// Represents a tile bound volume node.
    /// </summary>
    public struct BVNode
    {
        public ushort[] bmin;
        public ushort[] bmax;

        // positive indicates a tree interior node (non-leaf node).
        public int index;

        /// <summary>
        /// Reads three 16-bit minimum values, then three maximum values, then a 32-bit index, 16
        /// bytes in all.
        /// </summary>
        public static BVNode Load(System.IO.BinaryReader reader)
        {
            var node = new BVNode();
            node.bmax = new ushort[3];
            node.bmin = new ushort[3];
            for (var i = 0; i < 3; ++i)
            {
                node.bmin[i] = reader.ReadUInt16();
            }

            for (var i = 0; i < 3; ++i)
            {
                node.bmax[i] = reader.ReadUInt16();
            }

            node.index = reader.ReadInt32();

            return node;
        }
    }

    public struct OffMeshConnection
    {
        public Vector3[] endpoint;
        public float radius;
        public ushort polygon;
        public byte flags;
        public byte side;
        public uint userId;

        /// <summary>
        /// Reads two endpoints through NavMeshUtility.ReadVector3, then a float radius, a 16-bit
        /// polygon, two single-byte fields and a 32-bit user id.
        /// </summary>
        public static OffMeshConnection Load(System.IO.BinaryReader reader)
        {
            var offMeshConn = new OffMeshConnection();
            offMeshConn.endpoint = new Vector3[2];
            offMeshConn.endpoint[0] = NavMeshUtility.ReadVector3(reader);
            offMeshConn.endpoint[1] = NavMeshUtility.ReadVector3(reader);
            offMeshConn.radius = reader.ReadSingle();
            offMeshConn.polygon = reader.ReadUInt16();
            offMeshConn.flags = reader.ReadByte();
            offMeshConn.side = reader.ReadByte();
            offMeshConn.userId = reader.ReadUInt32();
            return offMeshConn;
        }


    }
}
