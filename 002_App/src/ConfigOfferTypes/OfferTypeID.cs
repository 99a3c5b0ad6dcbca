/*
 * Protobuf enum identifying the three offer types, numbered 0 to 2.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigOfferTypes {

  #region Enums
  public enum OfferTypeID {
    /// <summary>
    /// OfferNewbiePack is 0, the proto3 default, so an unset offer type field decodes as
    /// OfferNewbiePack.
    /// </summary>
    [pbr::OriginalName("OFFER_NEWBIE_PACK")] OfferNewbiePack = 0,
    [pbr::OriginalName("OFFER_ELAPSED_NEWBIE_PERIOD_1")] OfferElapsedNewbiePeriod1 = 1,
    [pbr::OriginalName("OFFER_ELAPSED_NEWBIE_PERIOD_2")] OfferElapsedNewbiePeriod2 = 2,
  }

  #endregion

}

#endregion Designer generated code
