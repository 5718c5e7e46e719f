/*
 * Defines Tb1ResultProto, a proto3 message with three scalar fields: a signed ReturnCode (field
 * 1), a ToolStringOutput text (field 2) and a raw Result byte payload (field 3). It also defines
 * Tb1ResultReflection, which builds the descriptor the message reports. Parsing goes through
 * Parser or MergeFrom(CodedInputStream), and writing goes through WriteTo, with CalculateSize
 * predicting the byte count. Zero and empty values count as unset: they are not written, not
 * hashed and not merged over existing values. Unrecognized tags are kept in _unknownFields and
 * written after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static class Tb1ResultReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first Descriptor read. It decodes the embedded base64 descriptor, which
  /// has no imports, and binds the three property names listed here to this class.
  /// </summary>
  static Tb1ResultReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg9UYjFSZXN1bHQucHJvdG8iTgoOVGIxUmVzdWx0UHJvdG8SEgoKUmV0dXJu",
          "Q29kZRgBIAEoBRIYChBUb29sU3RyaW5nT3V0cHV0GAIgASgJEg4KBlJlc3Vs",
          "dBgDIAEoDGIGcHJvdG8z"));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Tb1ResultProto), global::Tb1ResultProto.Parser, new[]{ "ReturnCode", "ToolStringOutput", "Result" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class Tb1ResultProto : pb::IMessage<Tb1ResultProto> {
  private static readonly pb::MessageParser<Tb1ResultProto> _parser = new pb::MessageParser<Tb1ResultProto>(() => new Tb1ResultProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<Tb1ResultProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0, because Tb1ResultProto is the only message registered in this file descriptor.
    get { return global::Tb1ResultReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Tb1ResultProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Tb1ResultProto(Tb1ResultProto other) : this() {
    // Copying the string and ByteString references is enough here, because both types are
    // immutable and so neither message can change the other's values.
    returnCode_ = other.returnCode_;
    toolStringOutput_ = other.toolStringOutput_;
    result_ = other.result_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Tb1ResultProto Clone() {
    return new Tb1ResultProto(this);
  }

  /// <summary>Field number for the "ReturnCode" field.</summary>
  public const int ReturnCodeFieldNumber = 1;
  /// <summary>
  /// A signed int32: any negative code is written as a 10-byte varint.
  /// </summary>
  private int returnCode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int ReturnCode {
    get { return returnCode_; }
    set {
      returnCode_ = value;
    }
  }

  /// <summary>Field number for the "ToolStringOutput" field.</summary>
  public const int ToolStringOutputFieldNumber = 2;
  /// <summary>
  /// Starts as "" and can never be null, because the setter throws ArgumentNullException on null.
  /// An empty string counts as unset.
  /// </summary>
  private string toolStringOutput_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ToolStringOutput {
    get { return toolStringOutput_; }
    set {
      toolStringOutput_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Result" field.</summary>
  public const int ResultFieldNumber = 3;
  /// <summary>
  /// Starts as ByteString.Empty and rejects null in the same way; an empty payload counts as unset.
  /// </summary>
  private pb::ByteString result_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pb::ByteString Result {
    get { return result_; }
    set {
      result_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as Tb1ResultProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(Tb1ResultProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ReturnCode != other.ReturnCode) return false;
    if (ToolStringOutput != other.ToolStringOutput) return false;
    // ByteString's != compares contents, not references, so two payloads with equal bytes compare
    // equal.
    if (Result != other.Result) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Starts at 1 and XORs in only non-default fields, the same test WriteTo uses, so equal
    // messages hash alike.
    if (ReturnCode != 0) hash ^= ReturnCode.GetHashCode();
    if (ToolStringOutput.Length != 0) hash ^= ToolStringOutput.GetHashCode();
    if (Result.Length != 0) hash ^= Result.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (ReturnCode != 0) {
      // Tag 8 is (1 << 3) | 0: field 1 as a varint.
      output.WriteRawTag(8);
      output.WriteInt32(ReturnCode);
    }
    if (ToolStringOutput.Length != 0) {
      // Tag 18 is (2 << 3) | 2: field 2, length-delimited, written as its UTF-8 byte count and
      // then the bytes.
      output.WriteRawTag(18);
      output.WriteString(ToolStringOutput);
    }
    if (Result.Length != 0) {
      // Tag 26 is (3 << 3) | 2: field 3, length-delimited, written as a length followed by the raw
      // payload.
      output.WriteRawTag(26);
      output.WriteBytes(Result);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ReturnCode != 0) {
      // One tag byte plus the varint. For example, ReturnCode 5 costs 1 + 1 = 2 bytes, while -1
      // costs 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReturnCode);
    }
    if (ToolStringOutput.Length != 0) {
      // ComputeStringSize counts UTF-8 bytes plus the length prefix, so "abc" gives 1 + 3 = 4, or
      // 5 bytes with the tag.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ToolStringOutput);
    }
    if (Result.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Result);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(Tb1ResultProto other) {
    if (other == null) {
      return;
    }
    // Only non-default values from other are taken, so merging cannot reset a code to 0 or clear a
    // string or payload.
    if (other.ReturnCode != 0) {
      ReturnCode = other.ReturnCode;
    }
    if (other.ToolStringOutput.Length != 0) {
      ToolStringOutput = other.ToolStringOutput;
    }
    if (other.Result.Length != 0) {
      Result = other.Result;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of the input. Each known field takes the last
    // value seen, and anything else goes to _unknownFields.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          ReturnCode = input.ReadInt32();
          break;
        }
        case 18: {
          ToolStringOutput = input.ReadString();
          break;
        }
        case 26: {
          Result = input.ReadBytes();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
