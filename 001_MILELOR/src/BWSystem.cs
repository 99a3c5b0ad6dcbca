/*
 * Declares the shared low-level types for networking code: a union for reinterpreting numeric
 * bytes, a reliability level, event handler signatures for space and stream events, and a 128-bit
 * identifier.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using UnityEngine;
namespace BW
{
   /// <summary>
   /// Every field starts at offset 0, so writing one and reading another reinterprets the same
   /// bytes; setting f to 1.0f then reading i32 gives the IEEE bit pattern 0x3F800000.
   /// </summary>
   [StructLayout(LayoutKind.Explicit)]
   internal struct StreamTypesUnion
   {
      [FieldOffset(0)]  public Int64 i64;
      [FieldOffset(0)]  public Int32 i32;
      [FieldOffset(0)]  public Int16 i16;
      [FieldOffset(0)]  public byte  i8;
      [FieldOffset(0)]  public Single f;
      [FieldOffset(0)]  public Double d;
   };
   /// <summary>
   /// Reliable aliases Driver, so both equal 1, which makes Passenger 2 and Critical 3.
   /// </summary>
   public enum ReliableType
   {
      Unreliable,
      Driver,
      Reliable = Driver, // the name the generated mailboxes use (BigWorld RELIABLE_DRIVER)
      Passenger,
      Critical
   };
   public delegate void NestedSpacePropertyHandler(object sender, NestedSpacePropertyEventArgs e);
   public delegate void RestoreClientHandler(object sender, RestoreClientEventArgs e);
   public delegate void SpaceCreateHandler(object sender, SpaceCreateEventArgs e);
   public delegate void SpaceDestroyHandler(object sender, SpaceDestroyEventArgs e);
   public delegate void SpacePropertyHandler(object sender, SpacePropertyEventArgs e);
   public delegate void StreamCompleteHandler(object sender, StreamCompleteEventArgs e);
}
namespace BW.Types
{
   /// <summary>
   /// Four 32-bit parts give the identifier 128 bits in total.
   /// </summary>
   public struct UniqueID
   {
      public uint a_;
      public uint b_;
      public uint c_;
      public uint d_;
   };
}
