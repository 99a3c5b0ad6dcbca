#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace PData {

  public static class OffersReflection {
    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    static OffersReflection() {
      // Decodes the embedded serialized descriptor; an exception here surfaces as a type
      // initialization failure on first use of the class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxvZmZlcnMucHJvdG8SBXBkYXRhIjUKCk9mZmVyRW50cnkSEwoLb2ZmZXJU",
            "eXBlSUQYASABKA0SEgoKbGFzdFVwZGF0ZRgCIAEoDSJ2CgZPZmZlcnMSGAoQ",
            "Zmlyc3RQYXltZW50RG9uZRgBIAEoCBInCgxhY3RpdmVPZmZlcnMYAiADKAsy",
            "ES5wZGF0YS5PZmZlckVudHJ5EikKDmZpbmlzaGVkT2ZmZXJzGAMgAygLMhEu",
            "cGRhdGEuT2ZmZXJFbnRyeUIIqgIFUERhdGFiBnByb3RvMw=="));
      // Each GeneratedClrTypeInfo ties a descriptor message to its CLR type and parser; the three
      // trailing nulls mean no oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.OfferEntry), global::PData.OfferEntry.Parser, new[]{ "OfferTypeID", "LastUpdate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::PData.Offers), global::PData.Offers.Parser, new[]{ "FirstPaymentDone", "ActiveOffers", "FinishedOffers" }, null, null, null)
          }));
    }

    /// <summary>
    /// Reading this property first runs the static constructor if needed, so callers see the fully
    /// built descriptor.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

  }
}

#endregion Designer generated code
