/*
 * Builds the file descriptor for one message type, HandednessFeaturesProto, whose only property is
 * Features, and exposes it through Descriptor. The single nested type info is null, so the nested
 * descriptor gets no CLR class of its own.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from HandednessFeatures.proto</summary>
public static class HandednessFeaturesReflection {

  #region Descriptor

  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  static HandednessFeaturesReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChhIYW5kZWRuZXNzRmVhdHVyZXMucHJvdG8ihAEKF0hhbmRlZG5lc3NGZWF0",
          "dXJlc1Byb3RvEjgKCEZlYXR1cmVzGAEgAygLMiYuSGFuZGVkbmVzc0ZlYXR1",
          "cmVzUHJvdG8uRmVhdHVyZXNFbnRyeRovCg1GZWF0dXJlc0VudHJ5EgsKA2tl",
          "eRgBIAEoCRINCgV2YWx1ZRgCIAEoAToCOAFiBnByb3RvMw=="));
    // No dependency files are passed; message reflection binds the name Features to
    // HandednessFeaturesProto and its Parser.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::HandednessFeaturesProto), global::HandednessFeaturesProto.Parser, new[]{ "Features" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
  }
  #endregion

}

#endregion Designer generated code
