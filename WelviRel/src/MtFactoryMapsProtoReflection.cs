/*
 * Builds the schema descriptor for MtFactoryMapsProto once, in the static constructor, from an
 * embedded serialized file description and the descriptors of the two files it imports. The
 * Descriptor properties of both message classes index into this result, and the runtime runs this
 * constructor on first access.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
public static partial class MtFactoryMapsProtoReflection {

  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  static MtFactoryMapsProtoReflection() {
    // The string pieces are joined and decoded into the serialized file description, which
    // FromGeneratedCode parses.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChhNdEZhY3RvcnlNYXBzUHJvdG8ucHJvdG8aD0JpdFNoaWZ0cy5wcm90bxoU",
          "Q2FsaWJyYXRpb25NYXAucHJvdG8i8QEKEk10RmFjdG9yeU1hcHNQcm90bxI5",
          "CgtGYWN0b3J5TWFwcxgBIAMoCzIkLk10RmFjdG9yeU1hcHNQcm90by5GYWN0",
          "b3J5TWFwc1Byb3RvGp8BChBGYWN0b3J5TWFwc1Byb3RvEiIKCUJpdFNoaWZ0",
          "cxgBIAEoCzIPLkJpdFNoaWZ0c1Byb3RvEhsKE0F2ZXJhZ2VQZXJGcmVxdWVu",
          "Y3kYAiADKA0SEwoLQmFuZEF2ZXJhZ2UYAyABKA0SEgoKQmFuZE51bWJlchgE",
          "IAEoDRIhCgNNYXAYBSABKAsyFC5DYWxpYnJhdGlvbk1hcFByb3RvYgZwcm90",
          "bzM="));
    // The dependency array must hold the BitShifts and CalibrationMap file descriptors so field
    // types resolve. The type-info tree pairs each class and parser with its property names in
    // field-number order, with the nested record under the outer message.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::BitShiftsReflection.Descriptor, global::CalibrationMapReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::MtFactoryMapsProto), global::MtFactoryMapsProto.Parser, new[]{ "FactoryMaps" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::MtFactoryMapsProto.Types.FactoryMapsProto), global::MtFactoryMapsProto.Types.FactoryMapsProto.Parser, new[]{ "BitShifts", "AveragePerFrequency", "BandAverage", "BandNumber", "Map" }, null, null, null)})
        }));
  }
  #endregion

}
#endregion Designer generated code
