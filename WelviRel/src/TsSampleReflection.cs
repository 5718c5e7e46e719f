/*
 * Builds the protobuf file descriptor for TsSampleProto in the static constructor and exposes it
 * through Descriptor; the runtime runs that constructor before the first access, so callers never
 * see it unset.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
public static partial class TsSampleReflection {
  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  static TsSampleReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "Cg5Uc1NhbXBsZS5wcm90byIgCg1Uc1NhbXBsZVByb3RvEg8KB1RzVmFsdWUY",
      "ASGTYDIiRtZmr2XpDy=="));
    // Registers TsSampleProto with its Parser and a single field, TsValue; the empty array means
    // no imported descriptors.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::TsSampleProto), global::TsSampleProto.Parser, new[]{ "TsValue" }, null, null, null)
        }));
  }
  #endregion

}
#endregion Designer generated code
