/*
 * Builds the protobuf file descriptor for PucData.proto once, in the static constructor, from an
 * embedded base64 serialized descriptor, and exposes it through Descriptor. It registers three
 * message classes, PucDataPerFreqProto, PucDataPerAxisProto and PucDataProto, with their parsers
 * and property names. Building it reads WindowTypeReflection.Descriptor first, so that descriptor
 * exists before this one.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from PucData.proto</summary>
public static partial class PucDataReflection {
  #region Descriptor
  /// <summary>File descriptor for PucData.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // The runtime runs the static constructor before this getter is first used, so it never
    // returns the field unset.
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned exactly once, in the static constructor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static PucDataReflection() {
    // Decoding the joined string gives the serialized descriptor bytes that FromGeneratedCode
    // parses below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg1QdWNEYXRhLnByb3RvGhBXaW5kb3dUeXBlLnByb3RvIrADChNQdWNEYXRh",
          "UGVyRnJlcVByb3RvEhMKC0lzUHVjTmVlZGVkGAEgASgNEhYKDklzUHVjQWN0",
          "aXZhdGVkGAIgASgNEhQKDElzUHVjU3VjY2VlZBgDIAEoDRIUCgxNYXhQdWNF",
          "ZmZlY3QYBCABKA0SGwoTTWF4VG91Y2hPdmVyYWxsQXhpcxgFIAEoDRIQCghN",
          "YXhUb3VjaBgGIAEoDRISCgpSZWZBbnRFdmVuGAcgASgNEhEKCVJlZkFudE9k",
          "ZBgIIAEoDRIdChVQdWNSZW1vdmFsQ29uc3RGYWN0b3IYCSABKAISHQoVUHVj",
          "UmVmQW50UGVuVGhyZXNob2xkGAogASgNEhgKEFJlbW92YWxBcmVhU3RhcnQY",
          "CyABKA0SFgoOUmVtb3ZhbEFyZWFFbmQYDCABKA0SGgoSRm9yYmlkZGVuQXJl",
          "YVN0YXJ0GA0gASgNEhgKEEZvcmJpZGRlbkFyZWFFbmQYDiABKA0SFQoNSXNQ",
          "dWNSZXZlcnRlZBgPIAEoCBIVCg1GYWlsdXJlUmVhc29uGBAgASgJEhYKDklz",
          "UHVjQ3Jvc3NBeGlzGBEgASgNIloKE1B1Y0RhdGFQZXJBeGlzUHJvdG8SFQoN",
          "SXNBeGlzQmxvY2tlZBgBIAEoDRIsCg5QdWNEYXRhUGVyRnJlcRgCIAMoCzIU",
          "LlB1Y0RhdGFQZXJGcmVxUHJvdG8iigEKDFB1Y0RhdGFQcm90bxITCgtDeWNs",
          "ZU51bWJlchgBIAEoDRIkCgpXaW5kb3dUeXBlGAIgASgOMhAuV2luZG93VHlw",
          "ZVByb3RvEhEKCUF4aXNTdGF0ZRgDIAEoDRIsCg5QdWNEYXRhUGVyQXhpcxgE",
          "IAMoCzIULlB1Y0RhdGFQZXJBeGlzUHJvdG9iBnByb3RvMw=="));
    // WindowTypeReflection.Descriptor is passed as the only dependency. Each property-name array
    // must match its message's field order in the descriptor. The leading null means no file-level
    // enums. The trailing nulls mean no oneof, nested enum or nested message entries.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::WindowTypeReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::PucDataPerFreqProto), global::PucDataPerFreqProto.Parser, new[]{ "IsPucNeeded", "IsPucActivated", "IsPucSucceed", "MaxPucEffect", "MaxTouchOverallAxis", "MaxTouch", "RefAntEven", "RefAntOdd", "PucRemovalConstFactor", "PucRefAntPenThreshold", "RemovalAreaStart", "RemovalAreaEnd", "ForbiddenAreaStart", "ForbiddenAreaEnd", "IsPucReverted", "FailureReason", "IsPucCrossAxis" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::PucDataPerAxisProto), global::PucDataPerAxisProto.Parser, new[]{ "IsAxisBlocked", "PucDataPerFreq" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::PucDataProto), global::PucDataProto.Parser, new[]{ "CycleNumber", "WindowType", "AxisState", "PucDataPerAxis" }, null, null, null)
        }));
  }
  #endregion

}
#endregion Designer generated code
