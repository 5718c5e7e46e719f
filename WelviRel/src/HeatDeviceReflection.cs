/*
 * Builds and exposes the protobuf file descriptor for the HeatDeviceProto message, which runtime
 * reflection over that message uses for field lookup and descriptor access. The static constructor
 * decodes the embedded descriptor bytes once, links them to the screen-location enum descriptor
 * they depend on, and stores the result that the Descriptor property returns.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from HeatDevice.proto</summary>
public static class HeatDeviceReflection {

    #region Descriptor
    /// <summary>File descriptor for HeatDevice.proto</summary>
    public static pbr::FileDescriptor Descriptor {
        get {
            return descriptor;
        }
    }
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before Descriptor is first
    /// read, so the getter returns a fully built descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static HeatDeviceReflection() {
        byte[] descriptorData = global::System.Convert.FromBase64String(
            string.Concat(
                "ChBIZWF0RGV2aWNlLnByb3RvGhhTY3JlZW5Mb2NhdGlvbkVudW0ucHJvdG8i",
                "TwoPSGVhdERldmljZVByb3RvEgoKAklkGAEgASgNEjAKDlNjcmVlbkxvY2F0",
                "aW9uGAIgASgOMhguU2NyZWVuTG9jYXRpb25FbnVtUHJvdG9iBnByb3RvMw=="));
        descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
            new pbr::FileDescriptor[] { global::ScreenLocationEnumReflection.Descriptor, },
            new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::HeatDeviceProto), global::HeatDeviceProto.Parser, new[]{ "Id", "ScreenLocation" }, null, null, null)
            }));
    }
    #endregion

}
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
