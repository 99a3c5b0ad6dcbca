/*
 * Protobuf enum of body subtypes for ConfigKBodiesTypes, holding one member.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigKBodiesTypes {

  #region Enums
  public enum KBodySubType {
    /// <summary>
    /// Anchor is 0, the proto3 default, so an unset subtype reads as Anchor.
    /// </summary>
    [pbr::OriginalName("ANCHOR")] Anchor = 0,
  }

  #endregion

}

#endregion Designer generated code
