/*
 * Builds the protobuf file descriptor for the DftDataMapProto message and its nested Row type
 * once, in the static constructor, and exposes it through Descriptor. The descriptor ties each
 * generated class and parser to its field names and is built on top of ComplexReflection's
 * descriptor, which is resolved first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static class DftDataMapReflection {

  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Static constructors run before the first access to Descriptor, so callers never see it unset.
  /// </summary>
  static DftDataMapReflection() {
    // The serialized descriptor is split across literals and joined before Base64 decoding.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChBEZnREYXRhTWFwLnByb3RvGg1jb21wbGV4LnByb3RvIl4KD0RmdERhdGFN",
            "YXBQcm90bxIkCgZEZnRSb3cYASADKAsyFC5EZnREYXRhTWFwUHJvdG8uUm93",
            "GiUKA1JvdxIeCgdEZnREYXRhGAEgAygLMg0uQ29tcGxleFByb3RvYgZwcm90",
            "bzM="));
    // Property names map to fields in declaration order: "DftRow" on DftDataMapProto, "DftData" on
    // its nested Row; the nulls mean neither has oneofs or nested enums.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::ComplexReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::DftDataMapProto), global::DftDataMapProto.Parser, new[]{ "DftRow" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::DftDataMapProto.Types.Row), global::DftDataMapProto.Types.Row.Parser, new[]{ "DftData" }, null, null, null)})
          }));
  }
  #endregion

}
#endregion Designer generated code
