/*
 * Packages a 16-bit ID, a text description and a binary stream as event data for a completed
 * stream.
 */
using System;

namespace BW
{
	public class StreamCompleteEventArgs : EventArgs
	{
		/// <summary>
		/// UInt16 limits the ID to the range 0 to 65535.
		/// </summary>
		private UInt16			id_;
		private String			description_;
		private BinaryIStream	stream_;

		public StreamCompleteEventArgs()
		{
		}

		public StreamCompleteEventArgs(UInt16 id, String desc, BinaryIStream stream)
		{
			Set( id, desc, stream );
		}

		public UInt16 Id
		{
			get
			{
				return id_;
			}
		}

		public String Description
		{
			get
			{
				return description_;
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
		/// Replaces all three values at once, storing desc exactly as given.
		/// </summary>
		public void Set(UInt16 id, String desc, BinaryIStream stream)
		{
			id_ = id;
			description_ = desc;
			stream_ = stream;
		}
	}
}
