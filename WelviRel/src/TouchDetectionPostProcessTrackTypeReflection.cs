/*
 * Builds the protobuf file descriptor for two messages, TouchDetectionPostProcessTrackTypeProto
 * and TrackProto, and publishes it through the read-only Descriptor property. The static
 * constructor runs before Descriptor is first read, so callers outside this class never see it
 * unset. The constructor decodes the embedded Base64 descriptor bytes and resolves them against
 * the descriptor of the imported track-type enum file.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from TouchDetectionPostProcessTrackType.proto</summary>
public static class TouchDetectionPostProcessTrackTypeReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static TouchDetectionPostProcessTrackTypeReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CihUb3VjaERldGVjdGlvblBvc3RQcm9jZXNzVHJhY2tUeXBlLnByb3RvGhRU",
          "cmFja1R5cGVzRW51bS5wcm90byJfCidUb3VjaERldGVjdGlvblBvc3RQcm9j",
          "ZXNzVHJhY2tUeXBlUHJvdG8SEwoLQ3ljbGVOdW1iZXIYASABKA0SHwoKVHJh",
          "Y2tzVHlwZRgCIAMoCzILLlRyYWNrUHJvdG8iRQoKVHJhY2tQcm90bxITCgtU",
          "cmFja051bWJlchgBIAEoDRIiCglUcmFja1R5cGUYAiABKA4yDy5UcmFja1R5",
          "cGVQcm90b2IGcHJvdG8z"));
    // The GeneratedClrTypeInfo entries pair with the encoded messages by position, and each
    // property-name array pairs with that message's fields in order. The three trailing nulls mean
    // no oneofs, nested enums or nested types.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::TrackTypesEnumReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::TouchDetectionPostProcessTrackTypeProto), global::TouchDetectionPostProcessTrackTypeProto.Parser, new[]{ "CycleNumber", "TracksType" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TrackProto), global::TrackProto.Parser, new[]{ "TrackNumber", "TrackType" }, null, null, null)
        }));
  }
  #endregion

}
#endregion Designer generated code
