/*
 * Builds the protobuf file descriptor for eight message types, from ChipConfData_pb down to
 * Access_pb, and exposes it read-only. The static constructor runs once, before the class is first
 * used. It decodes an embedded serialized descriptor and binds it to the generated message classes
 * and their parsers. That binding lets protobuf reflection map each descriptor field to a
 * property.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from HWConfigStructs.proto</summary>
public static class HWConfigStructsReflection {
  /// <summary>
  /// Assigned only in the static constructor, so Descriptor returns null only if that constructor
  /// failed partway.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs the static constructor before this getter's first call.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  static HWConfigStructsReflection() {
    // Turns the concatenated Base64 text into raw descriptor bytes. Malformed text would throw
    // here, and any later use of the class would then fail with TypeInitializationException.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChVIV0NvbmZpZ1N0cnVjdHMucHJvdG8iUQoPQ2hpcENvbmZEYXRhX3BiEh4K",
          "C2Jsb2Nrc19saXN0GAEgAygLMgkuQmxvY2tfcGISHgoLYm9hcmRzX2xpc3QY",
          "AiADKAsyCS5Cb2FyZF9wYiJzCghCbG9ja19wYhIMCgRuYW1lGAEgASgJEhMK",
          "C2Jsb2NrX2luZGV4GAIgASgFEiQKDnJlZ2lzdGVyc19saXN0GAMgAygLMgwu",
          "UmVnaXN0ZXJfcGISHgoLYmxvY2tzX2xpc3QYBCADKAsyCS5CbG9ja19wYiLc",
          "AQoLUmVnaXN0ZXJfcGISDAoEbmFtZRgBIAEoCRIaCgZhY2Nlc3MYAiABKAsy",
          "Ci5BY2Nlc3NfcGISFQoNZGVmYXVsdF92YWx1ZRgDIAEoBBINCgV2YWx1ZRgE",
          "IAEoBBIOCgZvZmZzZXQYBSABKAQSDQoFaW5kZXgYBiABKAUSEwoLZGVzY3Jp",
          "cHRpb24YByABKAkSFQoNcmVnaXN0ZXJfc2l6ZRgIIAEoBRIeCgtmaWVsZHNf",
          "bGlzdBgJIAMoCzIJLkZpZWxkX3BiEhIKCmJsb2NrX25hbWUYCiABKAki0wEK",
          "CEJvYXJkX3BiEgwKBG5hbWUYASABKAkSGgoGYWNjZXNzGAIgASgLMgouQWNj",
          "ZXNzX3BiEhUKDWRlZmF1bHRfdmFsdWUYAyABKAQSDQoFdmFsdWUYBCABKAQS",
          "DgoGb2Zmc2V0GAUgASgEEhMKC2Rlc2NyaXB0aW9uGAYgASgJEhUKDXJlZ2lz",
          "dGVyX3NpemUYByABKAUSGgoJYml0c19saXN0GAggAygLMgcuQml0X3BiEh8K",
          "CWNvbnN0YW50cxgJIAMoCzIMLkNvbnN0YW50X3BiIlEKBkJpdF9wYhIMCgRu",
          "YW1lGAEgASgJEg8KB2FkZHJlc3MYAiABKAUSCwoDcGluGAMgASgFEgwKBHBv",
          "cnQYBCABKAUSDQoFdmFsdWUYBSABKAUiiQEKCEZpZWxkX3BiEgwKBG5hbWUY",
          "ASABKAkSDwoHcmVnTmFtZRgCIAEoCRIaCgZhY2Nlc3MYAyABKAsyCi5BY2Nl",
          "c3NfcGISDgoGb2Zmc2V0GAQgASgFEg4KBmxlbmd0aBgFIAEoBRITCgtkZXNj",
          "cmlwdGlvbhgGIAEoCRINCgV2YWx1ZRgHIAEoBCIqCgtDb25zdGFudF9wYhIM",
          "CgRuYW1lGAEgASgJEg0KBXZhbHVlGAIgASgFIigKCUFjY2Vzc19wYhIMCgRy",
          "ZWFkGAEgASgIEg0KBXdyaXRlGAIgASgIYgZwcm90bzM="));
    // The empty dependency array means this descriptor imports no other proto files, and the outer
    // null means it has no top-level enums. Each entry pairs a message class with its parser and
    // its property names, listed in field order. The entries are matched to the descriptor's
    // messages by position, so the entries must stay in the descriptor's order. The trailing nulls
    // mean no oneofs, nested enums or nested messages.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::ChipConfData_pb), global::ChipConfData_pb.Parser, new[]{ "BlocksList", "BoardsList" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Block_pb), global::Block_pb.Parser, new[]{ "Name", "BlockIndex", "RegistersList", "BlocksList" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Register_pb), global::Register_pb.Parser, new[]{ "Name", "Access", "DefaultValue", "Value", "Offset", "Index", "Description", "RegisterSize", "FieldsList", "BlockName" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Board_pb), global::Board_pb.Parser, new[]{ "Name", "Access", "DefaultValue", "Value", "Offset", "Description", "RegisterSize", "BitsList", "Constants" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Bit_pb), global::Bit_pb.Parser, new[]{ "Name", "Address", "Pin", "Port", "Value" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Field_pb), global::Field_pb.Parser, new[]{ "Name", "RegName", "Access", "Offset", "Length", "Description", "Value" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Constant_pb), global::Constant_pb.Parser, new[]{ "Name", "Value" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Access_pb), global::Access_pb.Parser, new[]{ "Read", "Write" }, null, null, null)
        }));
  }

}
#endregion Designer generated code
