/*
 * Builds the file descriptor for a single enum, GainSetProto, from embedded serialized bytes when
 * the class is first used, and exposes it through Descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from GainSet.proto</summary>
public static class GainSetReflection {

  #region Descriptor

  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  static GainSetReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg1HYWluU2V0LnByb3RvKmwKDEdhaW5TZXRQcm90bxIOCgpHQUlOX1NFVF8w",
          "EAASDgoKR0FJTl9TRVRfMRABEg4KCkdBSU5fU0VUXzIQAhIUChBHQUlOX1NF",
          "VF9NQVhfTlVNEAMSFgoSR0FJTl9TRVRfRE9OVF9DQVJFEARiBnByb3RvMw=="));
    // The empty array means this descriptor depends on no other file; GainSetProto is passed as
    // the only enum type, with no message types.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::GainSetProto), }, null, null));
  }
  #endregion

}

#endregion Designer generated code
