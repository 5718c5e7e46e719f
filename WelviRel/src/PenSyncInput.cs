/*
 * Defines a record of three unsigned integers and the reflection class that builds its protobuf
 * file descriptor from embedded data. PenSyncInputReflection's static constructor decodes that
 * data and registers PenSyncInputProto with its three property names. The message's Descriptor
 * then reads index 0 from the result. The message serialises each field as a varint under tags 8,
 * 16 and 24 in field-number order and omits fields equal to 0. Any other tag it reads is kept in
 * _unknownFields and written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static partial class PenSyncInputReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Set only by the static constructor, which the runtime runs before the Descriptor getter is
  /// first used.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static PenSyncInputReflection() {
    // Base64 text holding the serialized descriptor. The three registered property names and field
    // numbers must stay in step with it.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChJQZW5TeW5jSW5wdXQucHJvdG8iVgoRUGVuU3luY0lucHV0UHJvdG8SFQoN",
          "UGVuU2lnbmFsVHlwZRgBIAEoDRITCgtBeGlzRm9yU3luYxgCIAEoDRIVCg1T",
          "eW5jVGhyZXNob2xkGAMgASgNYgZwcm90bzM="));
    // No dependency descriptors are passed, and the name array gives the CLR properties in the
    // same order as the fields in the descriptor.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::PenSyncInputProto), global::PenSyncInputProto.Parser, new[]{ "PenSignalType", "AxisForSync", "SyncThreshold" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed partial class PenSyncInputProto : pb::IMessage<PenSyncInputProto> {
  private static readonly pb::MessageParser<PenSyncInputProto> _parser = new pb::MessageParser<PenSyncInputProto>(() => new PenSyncInputProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenSyncInputProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the only message type registered in this descriptor.
    get { return global::PenSyncInputReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSyncInputProto() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSyncInputProto(PenSyncInputProto other) : this() {
    // All three fields are value types, so they are copied directly; only the unknown-field set is
    // cloned.
    penSignalType_ = other.penSignalType_;
    axisForSync_ = other.axisForSync_;
    syncThreshold_ = other.syncThreshold_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSyncInputProto Clone() {
    return new PenSyncInputProto(this);
  }

  /// <summary>Field number for the "PenSignalType" field.</summary>
  public const int PenSignalTypeFieldNumber = 1;
  /// <summary>
  /// Each of the three fields is a uint with default 0. A field set to 0 is not written, so a
  /// reader cannot tell it from a field that was never set.
  /// </summary>
  private uint penSignalType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PenSignalType {
    get { return penSignalType_; }
    set {
      penSignalType_ = value;
    }
  }

  /// <summary>Field number for the "AxisForSync" field.</summary>
  public const int AxisForSyncFieldNumber = 2;
  private uint axisForSync_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint AxisForSync {
    get { return axisForSync_; }
    set {
      axisForSync_ = value;
    }
  }

  /// <summary>Field number for the "SyncThreshold" field.</summary>
  public const int SyncThresholdFieldNumber = 3;
  private uint syncThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint SyncThreshold {
    get { return syncThreshold_; }
    set {
      syncThreshold_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PenSyncInputProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenSyncInputProto other) {
    // A null argument, or one that was not a PenSyncInputProto in the object overload, compares as
    // not equal.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (PenSignalType != other.PenSignalType) return false;
    if (AxisForSync != other.AxisForSync) return false;
    if (SyncThreshold != other.SyncThreshold) return false;
    // Unknown fields must also match, so otherwise identical messages with different unrecognised
    // data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Starts at 1 and XORs in only the non-zero fields, matching what Equals and WriteTo treat as
    // present.
    if (PenSignalType != 0) hash ^= PenSignalType.GetHashCode();
    if (AxisForSync != 0) hash ^= AxisForSync.GetHashCode();
    if (SyncThreshold != 0) hash ^= SyncThreshold.GetHashCode();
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
    // Tag values are the field number << 3 with wire type 0: 1 gives 8, 2 gives 16 and 3 gives 24.
    // The cases in MergeFrom(CodedInputStream) use the same values.
    if (PenSignalType != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(PenSignalType);
    }
    if (AxisForSync != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(AxisForSync);
    }
    if (SyncThreshold != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(SyncThreshold);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Each present field costs one tag byte plus 1 to 5 varint bytes. For example, a SyncThreshold
    // of 200 exceeds 127, needs 2 bytes and adds 3 in total.
    if (PenSignalType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PenSignalType);
    }
    if (AxisForSync != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AxisForSync);
    }
    if (SyncThreshold != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SyncThreshold);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenSyncInputProto other) {
    if (other == null) {
      return;
    }
    // Only non-zero values are copied, so merging cannot reset a field to 0. A null source returns
    // early with nothing changed.
    if (other.PenSignalType != 0) {
      PenSignalType = other.PenSignalType;
    }
    if (other.AxisForSync != 0) {
      AxisForSync = other.AxisForSync;
    }
    if (other.SyncThreshold != 0) {
      SyncThreshold = other.SyncThreshold;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop ends when ReadTag returns 0 at the end of the input or the current limit. A
    // repeated tag overwrites the earlier value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Tags other than 8, 16 and 24 are stored in _unknownFields rather than discarded.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          PenSignalType = input.ReadUInt32();
          break;
        }
        case 16: {
          AxisForSync = input.ReadUInt32();
          break;
        }
        case 24: {
          SyncThreshold = input.ReadUInt32();
          break;
        }
      }
    }
  }

}
#endregion
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
