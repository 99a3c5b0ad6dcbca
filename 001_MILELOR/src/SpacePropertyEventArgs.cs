/*
 * Wraps a space ID, a property ID and a binary stream as event arguments for a space property. Set
 * overwrites all three, letting an instance made empty be filled later.
 */
using System;

namespace BW
{
	public class SpacePropertyEventArgs : EventArgs
	{
		private Int32 		spaceId_;
		private Int32		propertyId_;
		private BinaryIStream 	stream_;

		public SpacePropertyEventArgs()
		{
		}

		public SpacePropertyEventArgs(Int32 spaceID, Int32 propertyID, BinaryIStream stream)
		{
			Set( spaceID, propertyID, stream );
		}

		public Int32 SpaceId
		{
			get
			{
				return spaceId_;
			}
		}

		public Int32 PropertyId
		{
			get
			{
				return propertyId_;
			}
		}

		public BinaryIStream Stream
		{
			get
			{
				return stream_;
			}
		}

		public void Set(Int32 spaceID, Int32 propertyID, BinaryIStream stream)
		{
			spaceId_ = spaceID;
			propertyId_ = propertyID;
			stream_ = stream;
		}
	}
}
