/*
 * Builds the file descriptor for three message types, PluginInformationProto,
 * PluginNetworkInformationProto and NetworkInformationProto, from base64 bytes in its static
 * constructor. It lists CountersReflection.Descriptor as a dependency, so that descriptor is built
 * and available before this one is assembled. Each message class is paired with its parser and its
 * property names.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class PluginInformationReflection {

  #region Descriptor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Set once by the static constructor, which runs before the first read of Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static PluginInformationReflection() {
    // The decoded bytes are the serialized descriptor that FromGeneratedCode parses together with
    // the dependency and type list below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChdQbHVnaW5JbmZvcm1hdGlvbi5wcm90bxoOQ291bnRlcnMucHJvdG8imgIK",
      "FlBsdWdpbkluZm9ybWF0aW9uUHJvdG8SEgoKUGx1Z2luTmFtZRgBIAEoCRIS",
      "CgpQbHVnaW5QYXRoGAIgASgJEhUKDVBsdWdpblZlcnNpb24YAyABKAkSEgoK",
      "SW5wdXRUeXBlcxgEIAMoCRITCgtPdXRwdXRUeXBlcxgFIAMoCRIZChFQbHVn",
      "aW5Qcm9jZXNzTmFtZRgMIAEoCRJFCg9QbHVnaW5Bcmd1bWVudHMYDSADKAsy",
      "LC5QbHVnaW5JbmZvcm1hdGlvblByb3RvLlBsdWdpbkFyZ3VtZW50c0VudHJ5",
      "GjYKFFBsdWdpbkFyZ3VtZW50c0VudHJ5EgsKA2tleRgBIAEoCRINCgV2YWx1",
      "ZRgCIAEoCToCOAEinwEKHVBsdWdpbk5ldHdvcmtJbmZvcm1hdGlvblByb3Rv",
      "EjIKEVBsdWdpbkluZm9ybWF0aW9uGAEgASgLMhcuUGx1Z2luSW5mb3JtYXRp",
      "b25Qcm90bxImCghDb3VudGVycxgCIAEoCzIULlBsdWdpbkNvdW50ZXJzUHJv",
      "dG8SDwoHQWNrU2VudBgDIAEoCBIRCglJc1J1bm5pbmcYBCABKAgi1wEKF05l",
      "dHdvcmtJbmZvcm1hdGlvblByb3RvEloKGVBsdWdpbk5ldHdvcmtzSW5mb3Jt",
      "YXRpb24YASADKAsyNy5OZXR3b3JrSW5mb3JtYXRpb25Qcm90by5QbHVnaW5O",
      "ZXR3b3Jrc0luZm9ybWF0aW9uRW50cnkaYAoeUGx1Z2luTmV0d29ya3NJbmZv",
      "cm1hdGlvbkVudHJ5EgsKA2tleRgBIAEoCRItCgV2YWx1ZRgCIAEoCzIeLlBs",
      "dWdpbk5ldHdvcmtJbmZvcm1hdGlvblByb3RvOgI4AWIGcHJvdG8z"));
    // The three entries pair with the descriptor's messages by position, so their order matters.
    // The first and third each carry one nested type whose CLR info is null, meaning that nested
    // message has no class of its own, while the second has no nested types.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::CountersReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::PluginInformationProto), global::PluginInformationProto.Parser, new[]{ "PluginName", "PluginPath", "PluginVersion", "InputTypes", "OutputTypes", "PluginProcessName", "PluginArguments" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
          new pbr::GeneratedClrTypeInfo(typeof(global::PluginNetworkInformationProto), global::PluginNetworkInformationProto.Parser, new[]{ "PluginInformation", "Counters", "AckSent", "IsRunning" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::NetworkInformationProto), global::NetworkInformationProto.Parser, new[]{ "PluginNetworksInformation" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
        }));
  }
  #endregion

}
#endregion Designer generated code
