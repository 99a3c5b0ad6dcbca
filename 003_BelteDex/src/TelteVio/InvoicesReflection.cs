/*
 * Builds the protobuf file descriptor for the Invoices message from an embedded serialized
 * descriptor and exposes it through Descriptor. The static constructor runs once, before
 * Descriptor is first read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TelteVio {

  /// <summary>Holder for reflection information generated from invoices.proto</summary>
  public static class InvoicesReflection {
    #region Descriptor
    /// <summary>File descriptor for invoices.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static InvoicesReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5pbnZvaWNlcy5wcm90bxIFcGRhdGEiYAoISW52b2ljZXMSHQoVTGFzdElu",
            "dGVybmFsSW52b2ljZUlEGAEgASgNEhoKEkV4dGVybmFsSW52b2ljZUlEcxgC",
            "IAMoCRIZChFCb3VnaHRSZWd1bGFyTG90cxgDIAEoDUIKqgIHTVNQRGF0YWIG",
            "cHJvdG8z"));
      // No dependency descriptors are passed. The three property names bind the Invoices type and
      // its Parser to the descriptor's fields, so they must stay in the same order as the fields
      // and match the property names on Invoices.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::TelteVio.Invoices), global::TelteVio.Invoices.Parser, new[]{ "LastInternalInvoiceID", "ExternalInvoiceIDs", "BoughtRegularLots" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
