/*
 * Builds, once per process, the protobuf file descriptor that registers the LogMessageTypeProto
 * enum with the reflection API, from the embedded base64 descriptor bytes, and exposes it through
 * Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

public static partial class LogMessageTypeReflection {
  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Runs before Descriptor is first read, so the getter never returns null.
  /// </summary>
  static LogMessageTypeReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "ChRMb2dNZXNzYWdlVHlwZS5wcm90bypVChNMb2dNZXNzYWdlVHlwZVByb3Rv",
            "EgkKBVRyYWNlEAASCQoFRGVidWcQARIICgRJbmZvEAISCAoEV2FybhADEgkK",
            "BUVycm9yEAQSCQoFRmF0YWwQBWIGcHJvdG8z"));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::LogMessageTypeProto), }, null));
  }
  #endregion

}
#endregion Designer generated code
