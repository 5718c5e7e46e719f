/*
 * Builds the protobuf file descriptor for RemotePatternTypeEnum from embedded bytes, which
 * RemotePattern's descriptor then depends on.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static class PatterntypeenumReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static PatterntypeenumReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "ChVwYXR0ZXJudHlwZWVudW0ucHJvdG8qSAoVUmVtb3RlUGF0dGVyblR5cGVF",
            "bnVtEgcKA2RvdBAAEggKBGRhc2gQARIICgRsaW5lEAISCQoFc3dpcGUQAxIH",
            "CgN0YXAQBGIGcHJvdG8z"));
    // The dependency array is empty, so nothing else is initialized first. Only the enum's CLR
    // type is registered, and the message list is null.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::RemotePatternTypeEnum), }, null));
  }
  #endregion

}
#endregion Designer generated code
