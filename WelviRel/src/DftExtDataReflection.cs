/*
 * Builds and exposes the protobuf file descriptor for DftExtDataProto and its nested
 * CorrFreqsPerAxisProto. The static constructor runs once, on first access to the class. It
 * decodes the embedded descriptor bytes and links them to the three descriptors they depend on.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static class DftExtDataReflection {

  #region Descriptor
  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }

  static DftExtDataReflection() {
    // The serialised descriptor is stored as Base64 text split across concatenated strings;
    // FromBase64String turns it back into bytes.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChBEZnRFeHREYXRhLnByb3RvGg1EZnREYXRhLnByb3RvGg9DeWNsZVR5cGUu",
          "cHJvdG8aFVN5c3RlbVN0YXRlVHlwZS5wcm90byKCAgoPRGZ0RXh0RGF0YVBy",
          "b3RvEh4KB0RmdERhdGEYASABKAsyDS5EZnREYXRhUHJvdG8SQAoQQ29yckZy",
          "ZXFzUGVyQXhpcxgCIAMoCzImLkRmdEV4dERhdGFQcm90by5Db3JyRnJlcXNQ",
          "ZXJBeGlzUHJvdG8SIgoJQ3ljbGVUeXBlGAMgASgOMg8uQ3ljbGVUeXBlUHJv",
          "dG8SKgoLU3lzdGVtU3RhdGUYBCABKA4yFS5TeXN0ZW1TdGF0ZVR5cGVQcm90",
          "bxo9ChVDb3JyRnJlcXNQZXJBeGlzUHJvdG8SEQoJQXhpc0luZGV4GAEgASgN",
          "EhEKCUNvcnJGcmVxcxgCIAMoDWIGcHJvdG8z"));
    // Reading the dependency descriptors here runs their own static setup first. The name arrays
    // map each descriptor field to a C# property and must follow the fields' order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::DftDataReflection.Descriptor, global::CycleTypeReflection.Descriptor, global::SystemStateTypeReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::DftExtDataProto), global::DftExtDataProto.Parser, new[]{ "DftData", "CorrFreqsPerAxis", "CycleType", "SystemState" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::DftExtDataProto.Types.CorrFreqsPerAxisProto), global::DftExtDataProto.Types.CorrFreqsPerAxisProto.Parser, new[]{ "AxisIndex", "CorrFreqs" }, null, null, null)})
        }));
  }
  #endregion

}

#endregion Designer generated code
