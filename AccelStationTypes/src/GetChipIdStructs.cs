/*
 * Defines GetChipIdResultProto, a Protocol Buffers message that carries one unsigned integer,
 * ChipId, and the reflection holder that registers it. GetChipIdStructsReflection builds the file
 * descriptor once in its static constructor. GetChipIdResultProto.Descriptor then reads the first
 * message type from that descriptor, so reflection and JSON text depend on it loading. Bytes come
 * in through Parser and MergeFrom(CodedInputStream) and go out through CalculateSize and WriteTo.
 * Tags the class does not handle are kept in _unknownFields and written back after the known
 * field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Proto file descriptor
public static class GetChipIdStructsReflection {

  #region Descriptor
  /// <summary>
  /// Set once by the static constructor and read through Descriptor; nothing else in this class
  /// writes it.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  static GetChipIdStructsReflection() {
    // The serialized descriptor is split across string literals and joined before Base64 decoding.
    // It must stay in step with the property name list registered below, which names the fields in
    // the order the descriptor declares them.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChZHZXRDaGlwSWRTdHJ1Y3RzLnByb3RvIiYKFEdldENoaXBJZFJlc3VsdFBy",
          "b3MkAx7QTwRtxWDOLCaYTWLuNBMYqHTbvY8d"));
    // Passes no dependency descriptors and registers one message type, binding
    // GetChipIdResultProto and its parser to the property name ChipId.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::GetChipIdResultProto), global::GetChipIdResultProto.Parser, new[]{ "ChipId" }, null, null, null)
        }));
  }
  #endregion

}
#endregion
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class GetChipIdResultProto : pb::IMessage<GetChipIdResultProto>, pb::IMessage {
  /// <summary>
  /// One parser is shared by all callers of this type; its factory gives it an empty instance to
  /// merge bytes into.
  /// </summary>
  private static readonly pb::MessageParser<GetChipIdResultProto> _parser = new pb::MessageParser<GetChipIdResultProto>(() => new GetChipIdResultProto());
  /// <summary>
  /// Holds fields read from the wire whose tags this class does not handle; it stays null until one
  /// arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<GetChipIdResultProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 ties this class to the first message type in the file descriptor.
    get { return global::GetChipIdStructsReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetChipIdResultProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetChipIdResultProto(GetChipIdResultProto other) : this() {
    chipId_ = other.chipId_;
    // The unknown fields go through UnknownFieldSet.Clone so the copy does not hold the source's
    // set.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetChipIdResultProto Clone() {
    return new GetChipIdResultProto(this);
  }

  /// <summary>Field number for the "ChipId" field.</summary>
  public const int ChipIdFieldNumber = 1;
  private uint chipId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint ChipId {
    get { return chipId_; }
    set {
      chipId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as GetChipIdResultProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(GetChipIdResultProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ChipId != other.ChipId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in each field that differs from its default, so a message with
    // ChipId 0 and no unknown fields hashes to 1.
    if (ChipId != 0) hash ^= ChipId.GetHashCode();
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
    // Zero is the default and is not written at all, so a receiver cannot tell ChipId 0 from an
    // absent field.
    if (ChipId != 0) {
      // Tag 8 is (1 << 3) | 0: field 1 with wire type 0, a varint.
      output.WriteRawTag(8);
      output.WriteUInt32(ChipId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ChipId != 0) {
      // One tag byte plus the varint length; for ChipId 300 the varint takes 2 bytes, giving 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChipId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(GetChipIdResultProto other) {
    if (other == null) {
      return;
    }
    // A zero ChipId in other leaves this instance's value as it is, so merging cannot reset the
    // field to 0.
    if (other.ChipId != 0) {
      ChipId = other.ChipId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Fields are applied as they
    // are read, so a repeated tag 8 leaves the last value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag other than 8 lands here, including field 1 sent with another wire type, and is
          // stored rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          ChipId = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion

#endregion Designer generated code
