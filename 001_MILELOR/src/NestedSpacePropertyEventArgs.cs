/*
 * Carries a space ID, a binary stream and a slice flag as event data for a nested space property.
 */
using System;

namespace BW
{
	public class NestedSpacePropertyEventArgs : EventArgs
	{
		private Int32 		spaceId_;
		private bool		isSlice_;
		private BinaryIStream	stream_;

		public NestedSpacePropertyEventArgs()
		{
		}

		public NestedSpacePropertyEventArgs(Int32 spaceID, BinaryIStream stream, bool isSlice)
		{
			Set( spaceID, stream, isSlice );
		}

		public Int32 SpaceId
		{
			get
			{
				return spaceId_;
			}
		}

		public bool IsSlice
		{
			get
			{
				return isSlice_;
			}
		}

		public BinaryIStream Stream
		{
			get
			{
				return stream_;
			}
		}

		/// <summary>
		/// Overwrites all three fields together, so an instance built with the empty constructor
		/// reads default values until this runs.
		/// </summary>
		public void Set(Int32 spaceID, BinaryIStream stream, bool isSlice)
		{
			spaceId_ = spaceID;
			isSlice_ = isSlice;
			stream_ = stream;
		}
	}
}
