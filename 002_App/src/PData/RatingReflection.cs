/*
 * Builds, once per process, the Protobuf reflection descriptor for the PData.Rating message, so
 * that Rating's parser and reflection lookups can resolve its fields by name. The static
 * constructor decodes an embedded Base64 blob, parses it together with the ConfigLadderDivisions
 * descriptor it depends on, and stores the result for the Descriptor property to return.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PData {
  
  /// <summary>Holder for reflection information generated from rating.proto</summary>
  public static class RatingReflection {

    #region Descriptor
    /// <summary>File descriptor for rating.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor; the CLR runs that constructor before any member is
    /// first used, so Descriptor never observes it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// If decoding or parsing throws here, the type fails to initialize and every later access
    /// raises TypeInitializationException.
    /// </summary>
    static RatingReflection() {
      // The bytes are a serialized file descriptor and must stay byte-for-byte intact.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
      "CgxyYXRpbmcucHJvdG8SBXBkYXRhGh1jb25maWdfbGFkZGVyX2RpdmlzaW9u",
      "cy5wcm90byLOBQoGUmF0aW5nEhAKCG1heFNjb3JlGAEgASgNEg8KB21heE1h",
      "c3MYAiABKA0SNAoIZGl2aXNpb24YAyABKA4yIi5jb25maWdfbGFkZGVyX2Rp",
      "dmlzaW9ucy5EaXZpc2lvbnMSFgoObWF4V2Vla2x5U2NvcmUYBCABKA0SOgoO",
      "d2Vla2x5RGl2aXNpb24YBSABKA4yIi5jb25maWdfbGFkZGVyX2RpdmlzaW9u",
      "cy5EaXZpc2lvbnMSEgoKd2Vla051bWJlchgGIAEoDRIaChJtYXhFdmVyV2Vl",
      "a2x5U2NvcmUYByABKA0SQgoWYmVzdEV2ZXJXZWVrbHlEaXZpc2lvbhgIIAEo",
      "DjIiLmNvbmZpZ19sYWRkZXJfZGl2aXNpb25zLkRpdmlzaW9ucxI/ChNwcmV2",
      "V2Vla2x5RGl2aXNpb25zGAkgAygOMiIuY29uZmlnX2xhZGRlcl9kaXZpc2lv",
      "bnMuRGl2aXNpb25zEh0KFWlzTGFzdFdlZWtSZXdhcmRSZWFkeRgKIAEoCBI+",
      "ChJwcmV2V2Vla2x5RGl2aXNpb24YCyABKA4yIi5jb25maWdfbGFkZGVyX2Rp",
      "dmlzaW9ucy5EaXZpc2lvbnMSFwoPcHJldldlZWtseVNjb3JlGAwgASgNEiAK",
      "GHBvc2l0aW9uSW5XZWVrbHlEaXZpc2lvbhgNIAEoDRIkChxwb3NpdGlvbklu",
      "UHJldldlZWtseURpdmlzaW9uGA4gASgNEi0KJXBvc2l0aW9uSW5QcmV2V2Vl",
      "a2x5RGl2aXNpb25Gb3JBY2NlcHQYDyABKA0SIAoYcHJldldlZWtseVNjb3Jl",
      "Rm9yQWNjZXB0GBAgASgNEiwKJHByZXZQbGF5ZXJzSW5XZWVrbHlEaXZpc2lv",
      "bkZvckFjY2VwdBgRIAEoDRIjChtwcmV2UGxheWVyc0luV2Vla2x5RGl2aXNp",
      "b24YEiABKA1CCKoCBVBEYXRhYgZwcm90bzM="));
      // Reading the ConfigLadderDivisions descriptor first runs that class's own initializer. The
      // 18 names bind to the message's fields in declaration order. The three trailing nulls mean
      // Rating declares no oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ConfigLadderDivisions.ConfigLadderDivisionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.Rating), global::PData.Rating.Parser, new[]{ "MaxScore", "MaxMass", "Division", "MaxWeeklyScore", "WeeklyDivision", "WeekNumber", "MaxEverWeeklyScore", "BestEverWeeklyDivision", "PrevWeeklyDivisions", "IsLastWeekRewardReady", "PrevWeeklyDivision", "PrevWeeklyScore", "PositionInWeeklyDivision", "PositionInPrevWeeklyDivision", "PositionInPrevWeeklyDivisionForAccept", "PrevWeeklyScoreForAccept", "PrevPlayersInWeeklyDivisionForAccept", "PrevPlayersInWeeklyDivision" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
