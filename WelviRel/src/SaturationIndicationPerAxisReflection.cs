/*
 * Builds the protobuf reflection descriptor for three message types: a per-axis message, a
 * per-antenna message and a saturation indication with Tia and Adc properties. The static
 * constructor decodes embedded descriptor bytes and links each message to its generated CLR type
 * and parser, and Descriptor exposes the result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// Holder for reflection information generated from SaturationIndicationPerAxis.proto
/// </summary>
public static class SaturationIndicationPerAxisReflection {
  #region Descriptor
  /// <summary>File descriptor for SaturationIndicationPerAxis.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // The static constructor has already run before this getter returns, so the value is set
    // whenever type initialization succeeded.
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only in the static constructor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once per process, on first use of this class.
  /// </summary>
  static SaturationIndicationPerAxisReflection() {
    // The joined Base64 text decodes to the serialized descriptor bytes.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiFTYXR1cmF0aW9uSW5kaWNhdGlvblBlckF4aXMucHJvdG8igwEKIFNhdHVy",
          "YXRpb25JbmRpY2F0aW9uUGVyQXhpc1Byb3RvEhEKCUF4aXNJbmRleBgBIAEo",
          "BRJMCh5TYXR1cmF0aW9uSW5kaWNhdGlvblBlckFudGVubmEYAiADKAsyJC5T",
          "YXR1cmF0aW9uSW5kaWNhdGlvblBlckFudGVubmFQcm90byJ1CiNTYXR1cmF0",
          "aW9uSW5kaWNhdGlvblBlckFudGVubmFQcm90bxIUCgxBbnRlbm5hSW5kZXgY",
          "ASABKAUSOAoUU2F0dXJhdGlvbkluZGljYXRpb24YAiABKAsyGi5TYXR1cmF0",
          "aW9uSW5kaWNhdGlvblByb3RvIjUKGVNhdHVyYXRpb25JbmRpY2F0aW9uUHJv",
          "dG8SCwoDVGlhGAEgASgNEgsKA0FkYxgCIAEoDWIGcHJvdG8z"));
    // The empty array declares no imported files, and the outer null declares no top-level enums.
    // Each entry pairs a CLR type and parser with its property names in field order, and the nulls
    // declare no oneofs, nested enums or nested types.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SaturationIndicationPerAxisProto), global::SaturationIndicationPerAxisProto.Parser, new[]{ "AxisIndex", "SaturationIndicationPerAntenna" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SaturationIndicationPerAntennaProto), global::SaturationIndicationPerAntennaProto.Parser, new[]{ "AntennaIndex", "SaturationIndication" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SaturationIndicationProto), global::SaturationIndicationProto.Parser, new[]{ "Tia", "Adc" }, null, null, null)
        }));
  }
  #endregion

}
#endregion Designer generated code
