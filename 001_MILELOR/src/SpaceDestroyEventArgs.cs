/*
 * Carries only the ID of a destroyed space as event data, fillable by constructor or Set.
 */
using System;

namespace BW
{
	public class SpaceDestroyEventArgs : EventArgs
	{
		private Int32	spaceId_;

		public SpaceDestroyEventArgs()
		{
		}

		public SpaceDestroyEventArgs(Int32 spaceID)
		{
			Set( spaceID );
		}

		public Int32 SpaceId
		{
			get
			{
				return spaceId_;
			}
		}

		public void Set(Int32 spaceID)
		{
			spaceId_ = spaceID;
		}
	}
}
