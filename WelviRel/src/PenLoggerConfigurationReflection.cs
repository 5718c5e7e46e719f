/*
 * Builds the protobuf file descriptor for the logger configuration schema once and exposes it
 * through Descriptor. The static constructor runs before Descriptor is first read; it turns the
 * Base64 text into serialized descriptor bytes and passes them to FileDescriptor.FromGeneratedCode
 * with no dependency files.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from PenLoggerConfiguration.proto</summary>
public static class PenLoggerConfigurationReflection {

  #region Descriptor
  /// <summary>File descriptor for PenLoggerConfiguration.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static PenLoggerConfigurationReflection() {
    // The concatenated pieces form a single Base64 string, so changing any piece changes the
    // schema bytes, and malformed text makes FromBase64String throw during type initialization.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "ChxQZW5Mb2dnZXJDb25maWd1cmF0aW9uLnByb3RvIogBChtQZW5Mb2dnZXJD",
            "b25maWd1cmF0aW9uUHJvdG8SEgoKU3RyZWFtTW9kZRgBIAEoBRITCgtMb2dn",
            "ZXJGbGFncxgCIAEoBRITCgtMb2dnZXJMZXZlbBgDIAEoBRIVCg1TdG9wT25N",
            "ZXNzYWdlGAQgASgFEhQKDFN1YnN5c3RlbUlkcxgFIAMoCWIGcHJvdG8z"));
    // The property names are matched to the descriptor's fields by position, so their order has to
    // follow the field order in the schema.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::PenLoggerConfigurationProto), global::PenLoggerConfigurationProto.Parser, new[]{ "StreamMode", "LoggerFlags", "LoggerLevel", "StopOnMessage", "SubsystemIds" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
#endregion

#endregion Designer generated code
