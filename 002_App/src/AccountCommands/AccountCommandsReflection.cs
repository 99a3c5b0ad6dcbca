/*
 * Holds the protobuf file descriptor for the account command schema and builds it once from
 * base64-encoded descriptor bytes embedded in the class. The static constructor decodes those
 * bytes and resolves them against the arena-type and ladder-division descriptors this schema
 * depends on. It then binds the schema's four enums and six message types to their C# classes,
 * parsers and property names. Code that needs message reflection reads Descriptor, and that first
 * read triggers the whole build.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Linq;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AccountCommands {
  /// <summary>Holder for reflection information generated from AccountCommands.proto</summary>
  public static class AccountCommandsReflection {
    #region Descriptor
    /// <summary>
    /// Any access to this property first runs the static constructor, so callers never see the
    /// field before it is assigned.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, inside the static constructor, and never changed after that.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// C# runs this once per app domain, before the first static member access. If decoding or
    /// descriptor building throws, the runtime wraps the error in a TypeInitializationException,
    /// and every later access to this class fails the same way.
    /// </summary>
    static AccountCommandsReflection() {
      // The chunks are joined into one base64 text, and the decoded bytes are a serialized
      // FileDescriptorProto. The string must not be edited by hand: any change has to stay
      // consistent with the type table below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZhY2NvdW50X2NvbW1hbmRzLnByb3RvEhBhY2NvdW50X2NvbW1hbmRzGhhj",
            "b25maWdfYXJlbmFfdHlwZXMucHJvdG8aHWNvbmZpZ19sYWRkZXJfZGl2aXNp",
            "b25zLnByb3RvIsIDChVBc2tGb3JDb250aW51ZU1lc3NhZ2USNAoMYmF0dGxl",
            "VHlwZUlEGAEgASgOMh4uY29uZmlnX2FyZW5hX3R5cGVzLkJhdHRsZVR5cGUS",
            "OQoPYmF0dGxlRW5kVHlwZUlEGAIgASgOMiAuYWNjb3VudF9jb21tYW5kcy5C",
            "YXR0bGVFbmRUeXBlcxISCgpraWxsZXJOYW1lGAMgASgJEjoKDmtpbGxlckRp",
            "dmlzaW9uGAQgASgOMiIuY29uZmlnX2xhZGRlcl9kaXZpc2lvbnMuRGl2aXNp",
            "b25zEiAKGGtpbGxlclBvc2l0aW9uSW5EaXZpc2lvbhgFIAEoDRIUCgxraWxs",
            "ZXJSZWdpb24YBiABKAkSGAoQa2lsbGVyQmxvYlR5cGVJRBgHIAEoDRIYChBj",
            "b250aW51ZVBsYXlHb2xkGAggASgNEhwKFGFkc1dhdGNoZWRDb3VudExpbWl0",
            "GAkgASgNEhMKC2ZyZWVSZXNwYXduGAogASgNEhgKEGxvd1NpbHZlclJlc3Bh",
            "d24YCyABKAgSFQoNZ29sZEZyb21Mb2JieRgMIAEoDRIYChBjb250aW51ZVBs",
            "YXlNYXNzGA0gASgNIoUBCgxJdGVtSW5MYWRkZXISDQoFdmFsdWUYASABKAUS",
            "DAoEbmFtZRgCIAEoCRIQCghhdmF0YXJJRBgDIAEoBRIQCghwb3NpdGlvbhgE",
            "IAEoDRI0CghkaXZpc2lvbhgFIAEoDjIiLmNvbmZpZ19sYWRkZXJfZGl2aXNp",
            "b25zLkRpdmlzaW9ucyKMAQoSVXBkYXRlQXJlbmFNZXNzYWdlEjIKCmxhZGRl",
            "ck1hc3MYASADKAsyHi5hY2NvdW50X2NvbW1hbmRzLkl0ZW1JbkxhZGRlchIN",
            "CgVzY29yZRgCIAEoDRIOCgZzaWx2ZXIYAyABKA0SDQoFa2lsbHMYBCABKA0S",
            "FAoMaW5CYXR0bGVUaW1lGAUgASgNIlYKDkF0ZUJsb2JNZXNzYWdlEhAKCGtp",
            "bGxlcklEGAEgASgFEhIKCndob21CbG9iSUQYAiABKAUSEAoIcG9zaXRpb24Y",
            "AyADKAISDAoEc2l6ZRgEIAEoAiI8ChVVcGRhdGVMZWZ0VGltZU1lc3NhZ2US",
            "EAoIbGVmdFRpbWUYASABKAISEQoJYXRlQmxvYklEGAIgASgFIjwKFUluaXRU",
            "aW1lTGltaXRzTWVzc2FnZRIQCghsZWZ0VGltZRgBIAEoBRIRCglsaW1pdFRp",
            "bWUYAiABKAUqpAEKBkVSUk9SUxIPCgtSRVNfU1VDQ0VTUxAAEg8KC1JFU19G",
            "QUlMVVJFEAESEgoOUkVTX1dST05HX0FSR1MQAhISCg5SRVNfTk9OX1BMQVlF",
            "UhADEhsKF1JFU19ORUVEX1VQREFURV9DT05GSUdTEAQSHwobUkVTX1NPQ0lB",
            "TF9ORVRXT1JLX0NPTkZMSUNUEAUSEgoOUkVTX05FRURfUkVUUlkQBiqECQoI",
            "Q09NTUFORFMSGQoVQ01EX0VOUVVFVUVfQkFUVExFX0lEEAASGAoUQ01EX1VQ",
            "REFURV9VU0VSX05BTUUQARIRCg1DTURfTU9VTlRfRVFTEAISFAoQQ01EX0RJ",
            "U01PVU5UX0VRUxADEhcKE0NNRF9PUEVOX0JMT0JfU0tJTEwQBBIaChZDTURf",
            "T1BFTl9BQ0NPVU5UX1NLSUxMEAUSGgoWQ01EX01BS0VfUFVSQ0hBU0VfUkVB",
            "TBAGEhwKGENNRF9NQUtFX1BVUkNIQVNFX0lOR0FNRRAHEh4KGkNNRF9HRVRf",
            "QUNISUVWRU1FTlRfUkVXQVJEEAgSEAoMQ01EX1JFU0VSVkVEEAkSGAoUQ01E",
            "X1NLSVBfU1VCX01JU1NJT04QChIaChZDTURfQUREX1NPQ0lBTF9ORVRXT1JL",
            "EAsSKQolQ01EX1NPQ0lBTF9ORVRXT1JLX0dFVF9GUklFTkRTX0xBRERFUhAM",
            "Eh8KG0NNRF9HRVRfR0xPQkFMX0xFQURFUl9CT0FSRBANEh8KG0NNRF9HRVRf",
            "V0VFS0xZX0xFQURFUl9CT0FSRBAOEhMKD0NNRF9HRVRfQ09ORklHUxAPEhgK",
            "FENNRF9HRVRfUVVFU1RfUkVXQVJEEBASFAoQQ01EX1JVTl9ST1VMRVRURRAR",
            "EhIKDkNNRF9PUEVOX0NIRVNUEBISEwoPQ01EX0FEU19XQVRDSEVEEBMSFAoQ",
            "Q01EX1JFT1BFTl9DSEVTVBAUEhoKFkNNRF9BRFNfU1RBUlRfV0FUQ0hJTkcQ",
            "FRIVChFDTURfVVBEQVRFX1JFR0lPThAWEh4KGkNNRF9DT05WRVJUX0dPTERf",
            "VE9fU0lMVkVSEBcSEgoOQ01EX0JVWV9UT0tFTlMQGBIcChhDTURfQUNDRVBU",
            "X1dFRUtMWV9SQVRJTkcQGRIaChZDTURfR0VUX0JBVFRMRV9SRVNVTFRTEBoS",
            "HQoZQ01EX0RFTEVURV9TT0NJQUxfTkVUV09SSxAbEh0KGUNNRF9HRVRfTEFT",
            "VF9TWVNfTUVTU0FHRVMQHBIeChpDTURfR0VUX0xBU1RfVVNFUl9NRVNTQUdF",
            "UxAdEiAKHENNRF9TRVRfTEFTVF9WSUVXX1NZU19NU0dfSUQQHhIhCh1DTURf",
            "U0VUX0xBU1RfVklFV19VU0VSX01TR19JRBAfEhkKFUNNRF9DT01QTEVURV9U",
            "VVRPUklBTBAgEhYKEkNNRF9DTEVBUl9UVVRPUklBTBAhEhUKEUNNRF9TRU5E",
            "X0xPR19JTkZPECISJgoiQ01EX1NFTkRfTUFSS0VUSU5HX0NPTlZFUlNJT05f",
            "REFUQRAjEhcKE0NNRF9BRFNfTk9UX1dBVENIRUQQJBIZChVDTURfVVBEQVRF",
            "X1BVU0hfVE9LRU4QJRIZChVDTURfU0VORF9NQVJLRVRfUkFURUQQJhIXChND",
            "TURfQUNUSVZBVEVfSU5WSVRFECcSFQoRQ01EX0NIRUNLX0lOVklURVMQKBId",
            "ChlDTURfR0VUX1NFU1NJT05fVElNRV9MRUZUECkqTAoOQmF0dGxlRW5kVHlw",
            "ZXMSDQoJVFlQRV9TRUxGEAASFgoSVFlQRV9QTEFZRVJfS0lMTEVEEAESEwoP",
            "VFlQRV9USU1FX0VOREVEEAIqdAoPUmVzdXJlY3Rpb25UeXBlEhAKDFJUX1VT",
            "RV9MRUFWRRAAEg8KC1JUX1VTRV9HT0xEEAESDgoKUlRfVVNFX0FEUxACEhcK",
            "E1JUX1VTRV9GUkVFX1JFU1BBV04QAxIVChFSVF9VU0VfTE9XX1NJTFZFUhAE",
            "QhKqAg9BY2NvdW50Q29tbWFuZHNiBnByb3RvMw=="));
      // The dependency array must list the imported files' descriptors, and reading each
      // Descriptor runs that class's own static constructor first. The enum array maps ERRORS,
      // COMMANDS, BattleEndTypes and ResurectionType in declaration order. Each message entry
      // pairs a class with its parser and its property names in field order. The three nulls mean
      // the message has no oneofs, no nested enums and no nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ConfigArenaTypes.ConfigArenaTypesReflection.Descriptor, global::ConfigLadderDivisions.ConfigLadderDivisionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::AccountCommands.ERRORS), typeof(global::AccountCommands.COMMANDS), typeof(global::AccountCommands.BattleEndTypes), typeof(global::AccountCommands.ResurectionType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::AccountCommands.AskForContinueMessage), global::AccountCommands.AskForContinueMessage.Parser, new[]{ "BattleTypeID", "BattleEndTypeID", "KillerName", "KillerDivision", "KillerPositionInDivision", "KillerRegion", "KillerBlobTypeID", "ContinuePlayGold", "AdsWatchedCountLimit", "FreeRespawn", "LowSilverRespawn", "GoldFromLobby", "ContinuePlayMass" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AccountCommands.ItemInLadder), global::AccountCommands.ItemInLadder.Parser, new[]{ "Value", "Name", "AvatarID", "Position", "Division" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AccountCommands.UpdateArenaMessage), global::AccountCommands.UpdateArenaMessage.Parser, new[]{ "LadderMass", "Score", "Silver", "Kills", "InBattleTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AccountCommands.AteBlobMessage), global::AccountCommands.AteBlobMessage.Parser, new[]{ "KillerID", "WhomBlobID", "Position", "Size" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AccountCommands.UpdateLeftTimeMessage), global::AccountCommands.UpdateLeftTimeMessage.Parser, new[]{ "LeftTime", "AteBlobID" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AccountCommands.InitTimeLimitsMessage), global::AccountCommands.InitTimeLimitsMessage.Parser, new[]{ "LeftTime", "LimitTime" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
