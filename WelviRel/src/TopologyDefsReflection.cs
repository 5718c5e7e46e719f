/*
 * Builds the protobuf reflection descriptor for TopologyDefs.proto and exposes it through
 * Descriptor. The static constructor decodes the embedded Base64 descriptor bytes. It passes them
 * to FromGeneratedCode with no dependency descriptors, binding TopologyDefsProto, its parser and
 * five property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from TopologyDefs.proto</summary>
public static class TopologyDefsReflection {

  #region Descriptor
  /// <summary>File descriptor for TopologyDefs.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Set only by the static constructor; if decoding or building throws, the type initializer fails
  /// and every later access rethrows a TypeInitializationException.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first access to Descriptor, so the descriptor is built a single time and
  /// then shared.
  /// </summary>
  static TopologyDefsReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChJUb3BvbG9neURlZnMucHJvdG8inwEKEVRvcG9sb2d5RGVmc1Byb3RvEhkK",
          "EUludmVydExvbmdBbnRzUG9zGAEgASgIEhoKEkludmVydFNob3J0QW50c1Bv",
          "cxgCIAEoCBIaChJJc1JvdGF0ZVRvUG9ydHJhaXQYAyABKAgSGgoSUGh5c2lj",
          "YWxNYXhMb25nTENEGAQgASgNEhsKE1BoeXNpY2FsTWF4U2hvcnRMQ0QYBSAB",
          "KA1iBnByb3RvMw=="));
    // The empty array means this file depends on no other descriptors; each listed name must match
    // a property on TopologyDefsProto.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::TopologyDefsProto), global::TopologyDefsProto.Parser, new[]{ "InvertLongAntsPos", "InvertShortAntsPos", "IsRotateToPortrait", "PhysicalMaxLongLCD", "PhysicalMaxShortLCD" }, null, null, null)
        }));
  }
  #endregion

}
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
