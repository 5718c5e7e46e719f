/*
 * Builds the protobuf file descriptor for the eBellalorPayloadTypeProto enum from embedded base64
 * descriptor bytes and exposes it through Descriptor for protobuf reflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

public static partial class MessageDataTypeReflection {
  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Finishes before any read of Descriptor; if the bytes fail to decode or parse, this constructor
  /// throws and every later use of the class fails with TypeInitializationException.
  /// </summary>
  static MessageDataTypeReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "ChVNZXNzYWdlRGF0YVR5cGUucHJvdG8qNQoYZVNpZ211bmRQYXlsb2FkVHlw",
            "ZVZag1OmLx1IREXUZQFTQoVKGPDXUblWAkAMZvaFVxQMNqKtbt38aiG="));
    // No dependencies; only the eBellalorPayloadTypeProto enum is registered, and null means the
    // file declares no messages.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::eBellalorPayloadTypeProto), }, null));
  }
  #endregion

}
#endregion Designer generated code
