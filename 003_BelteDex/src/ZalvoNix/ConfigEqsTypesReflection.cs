/*
 * Builds the protobuf file descriptor that EqsEffects, EqsType and ConfigEqsTypes read their own
 * descriptors from. The static constructor decodes an embedded serialized descriptor, links it to
 * the descriptors it imports, and binds each declared message to a CLR type, a parser and property
 * names. The result is kept in a static field that Descriptor returns.
 */
using Google.Protobuf.Reflection;
using System;

namespace ZalvoNix
{
  /// <summary>Holder for reflection information generated from config_eqs_types.proto</summary>
  public static class ConfigEqsTypesReflection
  {
    #region Descriptor
    /// <summary>File descriptor for config_eqs_types.proto</summary>
    public static FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first read of Descriptor, so the message classes never have to build
    /// the descriptor themselves.
    /// </summary>
    static ConfigEqsTypesReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZjb25maWdfZXFzX3R5cGVzLnByb3RvEgtjb25maWdfZ2FtZRo2Z2l0aHVi",
            "LmNvbS9td2l0a293L2dvLXByb3RvLXZhbGlkYXRvcnMvdmFsaWRhdG9yLnBy",
            "b3RvGhNjb25maWdfcmV3YXJkLnByb3RvIi8KCkVxc0VmZmVjdHMSEAoIQXR0",
            "clR5cGUYASABKA0SDwoHR3JhZGVJRBgCIAEoDSJlCgdFcXNUeXBlEjMKCkVx",
            "c0VmZmVjdHMYASADKAsyFy5jb25maWdfZ2FtZS5FcXNFZmZlY3RzQgbi3x8C",
            "YAESEwoLVW5pdFR5cGVJRHMYAiADKA0SEAoIVUlEYXRhSUQYAyABKAkilAEK",
            "DkNvbmZpZ0Vxc1R5cGVzEjsKCEVxc1R5cGVzGAEgAygLMikuY29uZmlnX2dh",
            "bWUuQ29uZmlnRXFzVHlwZXMuRXFzVHlwZXNFbnRyeRpFCg1FcXNUeXBlc0Vu",
            "dHJ5EgsKA2tleRgBIAEoDRIjCgV2YWx1ZRgCIAEoCzIULmNvbmZpZ19nYW1l",
            "LkVxc1R5cGU6AjgBQg+qAgxNU0NvbmZpZ0dhbWViBnByb3RvMw=="));
      
      // Reading these two Descriptor properties runs the setup of the imported files first,
      // because FromGeneratedCode needs the imported descriptors to resolve the dependencies the
      // embedded descriptor names.
      FileDescriptor[] dependencies = new FileDescriptor[2] { 
        global::Validator.ValidatorReflection.Descriptor, 
        global::ZalvoNix.ConfigRewardReflection.Descriptor };

      // The three entries must follow the order in which the messages are declared, because
      // EqsEffects, EqsType and ConfigEqsTypes fetch theirs as MessageTypes[0], [1] and [2]. Each
      // string array lists that message's CLR property names in field order. ConfigEqsTypes has
      // one null nested entry for the entry message behind its map field, which has no class of
      // its own.
      GeneratedClrTypeInfo config = new GeneratedClrTypeInfo(null, 
      new GeneratedClrTypeInfo[3] { 
      new GeneratedClrTypeInfo(typeof (global::ZalvoNix.EqsEffects), global::ZalvoNix.EqsEffects.Parser, 
      new string[2] { "AttrType", "GradeID" }, 
      (string[]) null,
      (System.Type[]) null, 
      (GeneratedClrTypeInfo[]) null), 
      new GeneratedClrTypeInfo(typeof (global::ZalvoNix.EqsType), global::ZalvoNix.EqsType.Parser, 
      new string[3] { "EqsEffects", "UnitTypeIDs", "UIDataID" }, 
      (string[]) null,
      (System.Type[]) null,
      (GeneratedClrTypeInfo[]) null), 
      new GeneratedClrTypeInfo(typeof (global::ZalvoNix.ConfigEqsTypes), 
      global::ZalvoNix.ConfigEqsTypes.Parser, 
      new string[1] {  "EqsTypes" }, 
      (string[]) null, 
      (System.Type[]) null, new GeneratedClrTypeInfo[1] 
      { 
          null }) });

      // The descriptor is stored once here, and the Descriptor getter returns this same object to
      // every caller.
      descriptor = FileDescriptor.FromGeneratedCode(descriptorData, dependencies, config);
    }
    #endregion
  }
}
