/*
 * Bundles the data for restoring a client as event arguments: an ID, a space ID, a vehicle ID, a
 * position, a direction and a binary stream. Both the full constructor and Set assign every field,
 * so an instance created empty can be filled in later.
 */
using System;
using Types = BW.Types;

namespace BW
{
	public class RestoreClientEventArgs : EventArgs
	{
		private Int32 id_;
		private Int32 spaceId_;
		private Int32 vehicleId_;
		/// <summary>
		/// Starts at Vector3.zero, so Position reads as the origin if Set is never called.
		/// </summary>
		private Types.Vector3 pos_ = Types.Vector3.zero;
		private Types.Direction3D dir_;
		private BinaryIStream stream_;

		public RestoreClientEventArgs()
		{
		}

		public RestoreClientEventArgs(Int32 id, Int32 spaceID, Int32 vehicleID,
				Types.Vector3 pos, Types.Direction3D dir, BinaryIStream stream)
		{
			Set( id, spaceID, vehicleID, pos, dir, stream );
		}

		public Int32 Id
		{
			get
			{
				return id_;
			}
		}

		public Int32 SpaceId
		{
			get
			{
				return spaceId_;
			}
		}

		public Int32 VehicleId
		{
			get
			{
				return vehicleId_;
			}
		}

		public Types.Vector3 Position
		{
			get
			{
				return pos_;
			}
		}

		public Types.Direction3D Direction
		{
			get
			{
				return dir_;
			}
		}

		public BinaryIStream Stream
		{
			get
			{
				return stream_;
			}
		}

		public void Set(Int32 id, Int32 spaceID, Int32 vehicleID,
				Types.Vector3 pos, Types.Direction3D dir, BinaryIStream stream)
		{
			id_ = id;
			spaceId_ = spaceID;
			vehicleId_ = vehicleID;
			pos_ = pos;
			dir_ = dir;
			stream_ = stream;
		}
	}
}
