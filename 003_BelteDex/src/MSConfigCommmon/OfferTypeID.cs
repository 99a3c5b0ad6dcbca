/*
 * Protobuf enum of offer kinds with two newbie-period entries, 1 and 2; 0 is reserved as the unset
 * default that decoding yields for an absent field.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MSConfigCommmon {

  #region Enums
  public enum OfferTypeID {
    [pbr::OriginalName("OfferReserved")] OfferReserved = 0,
    [pbr::OriginalName("ElapsedNewbiePeriod1")] ElapsedNewbiePeriod1 = 1,
    [pbr::OriginalName("ElapsedNewbiePeriod2")] ElapsedNewbiePeriod2 = 2,
  }

  #endregion

}

#endregion Designer generated code
