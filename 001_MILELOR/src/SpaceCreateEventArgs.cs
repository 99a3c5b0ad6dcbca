/*
 * Holds the ID and 16-bit type of a created space as event data, set through the constructor or
 * later through Set.
 */
using System;

namespace BW
{
	public class SpaceCreateEventArgs : EventArgs
	{
		private Int32	spaceId_;
		private Int16	spaceType_;

		public SpaceCreateEventArgs()
		{
		}

		public SpaceCreateEventArgs(Int32 spaceID, Int16 spaceType)
		{
			Set( spaceID, spaceType );
		}

		public Int32 SpaceId
		{
			get
			{
				return spaceId_;
			}
		}

		public Int16 SpaceType
		{
			get
			{
				return spaceType_;
			}
		}

		public void Set(Int32 spaceID, Int16 spaceType)
		{
			spaceId_ = spaceID;
			spaceType_ = spaceType;
		}
	}
}
