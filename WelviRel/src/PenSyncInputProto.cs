/*
 * Holds three unsigned integer settings and moves them between objects and the protobuf wire
 * format. Reading goes through the static Parser or MergeFrom(CodedInputStream), which fills
 * fields by tag and keeps any unrecognised tags in _unknownFields. Writing goes through
 * CalculateSize and WriteTo, which skip zero-valued fields and then append the kept unknown bytes.
 * Equals, GetHashCode, the copy constructor and the object-to-object MergeFrom all treat the three
 * fields plus the unknown set as the whole state of the message, so a new field has to be added to
 * each of them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class PenSyncInputProto : pb::IMessage<PenSyncInputProto>
    , pb::IMessage
{
  /// <summary>
  /// One shared parser whose factory makes an empty message for each parse.
  /// </summary>
  private static readonly pb::MessageParser<PenSyncInputProto> _parser = new pb::MessageParser<PenSyncInputProto>(() => new PenSyncInputProto());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in, and GetHashCode, WriteTo and
  /// CalculateSize check for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenSyncInputProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up entry 0 of the message types in PenSyncInputReflection's file descriptor.
    get { return global::PenSyncInputReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSyncInputProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSyncInputProto(PenSyncInputProto other) : this() {
    // The three uint fields are assigned directly, while the unknown set goes through
    // UnknownFieldSet.Clone instead of being assigned.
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
  /// Zero is both the default and the value WriteTo omits, so after a round trip an explicit 0
  /// cannot be told apart from an absent field.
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
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares field by field and then the unknown sets, so two messages that differ only in
    // unknown fields are still unequal.
    if (PenSignalType != other.PenSignalType) return false;
    if (AxisForSync != other.AxisForSync) return false;
    if (SyncThreshold != other.SyncThreshold) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each nonzero field, so a message with all three fields
    // at 0 and no unknown fields hashes to 1.
    int hash = 1;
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
    // Tag 8 is (field 1 << 3) | wire type 0 (varint); likewise 16 and 24 are fields 2 and 3 as
    // varints.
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
    // Unknown fields are written after the known ones, so reading and then writing keeps tags this
    // class does not recognise.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (PenSignalType != 0) {
      // One tag byte (field numbers below 16 fit in one byte) plus the varint length; for example,
      // 300 takes two varint bytes, so the field costs 3 bytes.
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
    // A zero in other counts as unset and never overwrites: merging AxisForSync 0 into a message
    // holding 5 leaves 5.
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
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag other than 8, 16 or 24, including a known field number sent with another wire
          // type, is kept in the unknown set rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // If the same tag appears more than once, the later value replaces the earlier one.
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
