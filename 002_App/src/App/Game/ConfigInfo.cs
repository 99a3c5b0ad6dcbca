/*
 * Keeps up to two versions of one config's bytes with their CRCs, one from resources and one
 * current, and hands them to a pluggable updater. DataUpdate stores a version and flags an update,
 * and Update then offers the current bytes first, falling back to the resource bytes. onUpdated
 * fires on success, and bytes the updater rejects are discarded.
 */
using UnityEngine;
using System;
using Google.Protobuf;

namespace App.Game
{
	public class ConfigInfo
	{
		public int CRC 
		{
			get
			{
				// Follows the source of the last accepted DataUpdate, not the buffer Update
				// applied; it is 0 until one arrives, since FromResources stays null.
				return FromResources == true ? crcResource : ( FromResources == false ? crcCurrent : 0 );
			}
		}

		public bool IsSaveToCache
		{
			get;
			set;
		}

		public bool? FromResources
		{
			get;
			private set;
		}

		public bool HasUpdate
		{
			get;
			private set;
		}

		public bool IsCorrect
		{
			get;
			private set;
		}

		public Func<byte[], bool, bool> Updater
		{
			set
			{
				updater = value;
			}
		}


		private uint id;

		private int crcCurrent;
		private int crcResource;

		private byte[] bytesCurrent;
		private byte[] bytesResources;

		private Func<byte[], bool, bool> updater;
		public event Action<bool> onUpdated;


		public ConfigInfo( uint id )
		{
			this.id = id;
			bytesCurrent = new byte[0];
			bytesResources = new byte[0];
			// The default updater accepts any bytes, so Update succeeds even if no Updater is set.
			updater = ( bytes, removeFromCach ) => true;
			IsSaveToCache = true;
		}

		public void Clear()
		{
			bytesCurrent = new byte[0];
			bytesResources = new byte[0];
			crcCurrent = 0;
			crcResource = 0;
		}

		public void DataUpdate( int crc, byte[] bytes, bool update, bool fromResources )
		{
			// Empty or zero-CRC input is logged and ignored, leaving the stored bytes,
			// FromResources and HasUpdate unchanged.
			if ( crc == 0 || bytes == null || bytes.Length == 0 )
			{
				Debug.LogError( "[GAMECONFIG INFO] CONFIG IS INCORRECT " + id + " ::from resources  " + fromResources + " crc " + crc + " : " + ( bytes == null ? 0 : bytes.Length ) );
				return;
			}

			FromResources = fromResources;

			if ( fromResources == true )
			{
				bytesResources = bytes;
				crcResource = crc;
			}
			else
			{
				bytesCurrent = bytes;
				crcCurrent = crc;
			}

			HasUpdate = true;

			if ( update == true )
			{
				Update();
			}
		}

		public bool Update()
		{
			if ( HasUpdate == false )
			{
				return false;
			}

			if ( InternalUpdate( ref bytesCurrent, ref crcCurrent, false ) == true )
			{
				return true;
			}

			if ( InternalUpdate( ref bytesResources, ref crcResource, true ) == true )
			{
				return true;
			}

			return false;
		}

		private bool InternalUpdate( ref byte[] bytes, ref int crc, bool fromResources )
		{
			HasUpdate = false;

			if ( bytes.Length > 0 )
			{
				if ( updater( bytes, false ) == true )
				{
					IsCorrect = true;

					if ( onUpdated != null )
					{
						onUpdated( IsCorrect );
					}

					return true;
				}

				// Rejected bytes are dropped through the ref parameters, so a later Update skips
				// this buffer; for example, bad current bytes then fall back to resources.
				bytes = new byte[0];
				crc = 0;
			}

			IsCorrect = false;

			return false;
		}
	}
}
