/*
 * Holds the protobuf file descriptor for HeatMapWithCycleNumberProto, a message pairing a cycle
 * number with a heat map. The static constructor decodes the embedded descriptor bytes and
 * resolves them against HeatMapReflection.Descriptor, whose own initializer runs first because it
 * is read here. It then binds the message to its C# class and parser.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from HeatMapWithCycleNumber.proto</summary>
public static class HeatMapWithCycleNumberReflection {

    #region Descriptor
    /// <summary>File descriptor for HeatMapWithCycleNumber.proto</summary>
    public static pbr::FileDescriptor Descriptor {
        get {
            return descriptor;
        }
    }
    private static pbr::FileDescriptor descriptor;

    static HeatMapWithCycleNumberReflection() {
        byte[] descriptorData = global::System.Convert.FromBase64String(
            string.Concat(
                "ChxIZWF0TWFwV2l0aEN5Y2xlTnVtYmVyLnByb3RvGg1IZWF0TWFwLnByb3Rv",
                "IlIKG0hlYXRNYXBXaXRoQ3ljbGVOdW1iZXJQcm90bxITCgtDeWNsZU51bWJl",
                "chgBIAEoDRIeCgdIZWF0TWFwGAIgASgLMg0uSGVhdE1hcFByb3RvYgZwcm90",
                "bzM="));
        // The property name array must list CycleNumber then HeatMap in the schema's field order,
        // since the library matches names to fields by position.
        descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
            new pbr::FileDescriptor[] { global::HeatMapReflection.Descriptor, },
            new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::HeatMapWithCycleNumberProto), global::HeatMapWithCycleNumberProto.Parser, new[]{ "CycleNumber", "HeatMap" }, null, null, null)
            }));
    }
    #endregion

}
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
