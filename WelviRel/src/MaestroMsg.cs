/*
 * Defines the MaestroMsg protobuf message, a MaestroMsgType tag plus an opaque byte payload, and
 * builds its file descriptor once from embedded bytes. MaestroMsgReflection's static constructor
 * registers the enum and the message with their property names. MaestroMsg.Descriptor reads the
 * first message type from that descriptor. The message parses through Parser or
 * MergeFrom(CodedInputStream) and keeps fields it doesn't recognise, so they survive a read and
 * rewrite. Default values, EVAL and an empty payload, are never written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static partial class MaestroMsgReflection {
  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  static MaestroMsgReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "ChBNYWVzdHJvTXNnLnByb3RvIkcKCk1hZXN0cm9Nc2cSIAoHbXNnVHlwZRgB",
            "IAEoDjIPLk1hZXN0cm9Nc2dUeXBlEhcKD21hZXN0cm9Nc2dCeXRlcxgCIAEo",
            "DCrCAQoOTWFlc3Ryb01zZ1R5cGUSCAoERVZBTBAAEggKBEVYRUMQARIVChFH",
            "RVRfSFdDT05GSUdfREFUQRACEhoKFkdFVF9DWUNMRVNfQ09ORklHX0RBVEEQ",
            "AxIRCg1DWUNMRVNfRVJST1JTEAQSEwoPVkFMSURBVEVfQ1lDTEVTEAUSDQoJ",
            "U0VUX0NZQ0xFEAYSFgoSQ1lDTEVTX0NPTkZJR19EQVRBEAcSDAoITE9BRF9Y",
            "TUwQCBIMCghTQVZFX1hNTBAJYgZwcm90bzM="));
    // Links the decoded descriptor to CLR types: the enum list holds MaestroMsgType, and the
    // message entry pairs MaestroMsg and its parser with the property names MsgType and
    // MaestroMsgBytes, which must follow the descriptor's field order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::MaestroMsgType), }, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::MaestroMsg), global::MaestroMsg.Parser, new[]{ "MsgType", "MaestroMsgBytes" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed partial class MaestroMsg : pb::IMessage<MaestroMsg> {
  private static readonly pb::MessageParser<MaestroMsg> _parser = new pb::MessageParser<MaestroMsg>(() => new MaestroMsg());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MaestroMsg> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::MaestroMsgReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MaestroMsg() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MaestroMsg(MaestroMsg other) : this() {
    msgType_ = other.msgType_;
    maestroMsgBytes_ = other.maestroMsgBytes_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MaestroMsg Clone() {
    return new MaestroMsg(this);
  }

  /// <summary>Field number for the "msgType" field.</summary>
  public const int MsgTypeFieldNumber = 1;
  /// <summary>
  /// EVAL is treated as unset: WriteTo, CalculateSize, GetHashCode and MergeFrom all skip it.
  /// </summary>
  private global::MaestroMsgType msgType_ = global::MaestroMsgType.EVAL;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::MaestroMsgType MsgType {
    get { return msgType_; }
    set {
      msgType_ = value;
    }
  }

  /// <summary>Field number for the "maestroMsgBytes" field.</summary>
  public const int MaestroMsgBytesFieldNumber = 2;
  private pb::ByteString maestroMsgBytes_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString MaestroMsgBytes {
    get { return maestroMsgBytes_; }
    set {
      // Null is rejected with ArgumentNullException; assign ByteString.Empty to clear the payload,
      // which then isn't written.
      maestroMsgBytes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as MaestroMsg);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(MaestroMsg other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (MsgType != other.MsgType) return false;
    // ByteString overloads != to compare content, so two messages whose payloads hold equal bytes
    // in separate buffers are still equal.
    if (MaestroMsgBytes != other.MaestroMsgBytes) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (MsgType != global::MaestroMsgType.EVAL) hash ^= MsgType.GetHashCode();
    if (MaestroMsgBytes.Length != 0) hash ^= MaestroMsgBytes.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 with the varint wire type (1 << 3 | 0); tag 18 below is field 2,
    // length-delimited (2 << 3 | 2).
    if (MsgType != global::MaestroMsgType.EVAL) {
      output.WriteRawTag(8);
      output.WriteEnum((int) MsgType);
    }
    if (MaestroMsgBytes.Length != 0) {
      output.WriteRawTag(18);
      output.WriteBytes(MaestroMsgBytes);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (MsgType != global::MaestroMsgType.EVAL) {
      // Each field costs one tag byte plus its encoded size; ComputeBytesSize adds the length
      // prefix to the payload, so a 200-byte payload costs 1 + 2 + 200 = 203 bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MsgType);
    }
    if (MaestroMsgBytes.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(MaestroMsgBytes);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(MaestroMsg other) {
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so merging a message whose MsgType is EVAL keeps this
    // one's type.
    if (other.MsgType != global::MaestroMsgType.EVAL) {
      MsgType = other.MsgType;
    }
    if (other.MaestroMsgBytes.Length != 0) {
      MaestroMsgBytes = other.MaestroMsgBytes;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags other than 8 and 18 are kept here, and WriteTo writes them back after the known
          // fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // The cast keeps numbers that MaestroMsgType doesn't name, so an unknown type value
          // comes back unchanged when the message is written again.
          MsgType = (global::MaestroMsgType) input.ReadEnum();
          break;
        }
        case 18: {
          MaestroMsgBytes = input.ReadBytes();
          break;
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
