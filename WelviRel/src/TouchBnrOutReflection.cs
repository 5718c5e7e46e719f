/*
 * Builds the protobuf file descriptor for the TouchBnrOutProto message once, in the static
 * constructor, and hands it out through the read-only Descriptor property. The embedded Base64
 * descriptor bytes are decoded and linked against the descriptors of the two files they import.
 * The message's CLR type, parser and four property names are then registered so that reflection
 * can map descriptor fields to properties.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from TouchBnrOut.proto</summary>
public static class TouchBnrOutReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Reading each imported file's Descriptor property runs that class's static constructor first,
  /// so the dependency descriptors are ready before cross-file message references are resolved.
  /// </summary>
  static TouchBnrOutReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChFUb3VjaEJuck91dC5wcm90bxoNSGVhdE1hcC5wcm90bxoRVG91Y2hlZEFu",
          "dHMucHJvdG8ihwEKEFRvdWNoQm5yT3V0UHJvdG8SJgoLVG91Y2hlZEFudHMY",
          "ASADKAsyES5Ub3VjaGVkQW50c1Byb3RvEh4KB0hlYXRNYXAYAiABKAsyDS5I",
          "ZWF0TWFwUHJvdG8SFgoOVG91Y2hKdW5jQ291bnQYAyABKA0SEwoLQ3ljbGVO",
          "dW1iZXIYBCABKA1iBnByb3RvMw=="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::HeatMapReflection.Descriptor, global::TouchedAntsReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::TouchBnrOutProto), global::TouchBnrOutProto.Parser, new[]{ "TouchedAnts", "HeatMap", "TouchJuncCount", "CycleNumber" }, null, null, null)
        }));
  }
  #endregion

}
#endregion Designer generated code
