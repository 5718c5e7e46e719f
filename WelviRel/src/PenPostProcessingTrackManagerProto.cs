/*
 * Holds thirteen scalar pen-tracking values and moves them to and from the protobuf binary wire
 * format: one 64-bit timestamp, signed and unsigned 32-bit integers, and three flags. WriteTo and
 * CalculateSize walk the fields in field-number order and skip every field that is at its default
 * (0 or false). Those two methods must agree field by field, or a length-prefixed write would be
 * wrong. MergeFrom(CodedInputStream) reverses WriteTo by dispatching on each tag, and keeps tags
 * it does not know in _unknownFields so they are written back after the known fields. Equals,
 * GetHashCode, Clone and MergeFrom(message) all cover the same thirteen fields plus the
 * unknown-field set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class PenPostProcessingTrackManagerProto : pb::IMessage<PenPostProcessingTrackManagerProto> {
  /// <summary>
  /// Shared parser whose factory creates an empty instance for each parse;
  /// MergeFrom(CodedInputStream) then fills that instance from the input.
  /// </summary>
  private static readonly pb::MessageParser<PenPostProcessingTrackManagerProto> _parser = new pb::MessageParser<PenPostProcessingTrackManagerProto>(() => new PenPostProcessingTrackManagerProto());
  /// <summary>
  /// Collects fields read from the wire whose tags matched no case in MergeFrom, and stays null
  /// until one appears. WriteTo, CalculateSize and GetHashCode check it for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenPostProcessingTrackManagerProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Takes the message at index 2 of PenReportReflection's file descriptor. The index must match
    // this message's position in that descriptor, or reflection and JSON formatting would describe
    // a different message.
    get { return global::PenReportReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenPostProcessingTrackManagerProto() {
    // Partial hook that does nothing unless another part of the class implements it. The copy
    // constructor also runs it, through this().
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenPostProcessingTrackManagerProto(PenPostProcessingTrackManagerProto other) : this() {
    // All thirteen fields are value types, so plain assignment gives an independent copy. Only the
    // unknown-field set is cloned, so later edits to one instance's unknown fields do not show up
    // in the other.
    timestamp_ = other.timestamp_;
    processType_ = other.processType_;
    windowType_ = other.windowType_;
    pressure_ = other.pressure_;
    tilt_ = other.tilt_;
    azimuth_ = other.azimuth_;
    batteryStatus_ = other.batteryStatus_;
    hoverHeight_ = other.hoverHeight_;
    tipNoiseState_ = other.tipNoiseState_;
    i2HState_ = other.i2HState_;
    isPenNearBorder_ = other.isPenNearBorder_;
    isCoMOffsetCalc_ = other.isCoMOffsetCalc_;
    isPucAlgoNeeded_ = other.isPucAlgoNeeded_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenPostProcessingTrackManagerProto Clone() {
    return new PenPostProcessingTrackManagerProto(this);
  }

  /// <summary>Field number for the "Timestamp" field.</summary>
  public const int TimestampFieldNumber = 1;
  /// <summary>
  /// Wire field 1, encoded as a varint int64. A value of 0 counts as unset, so it is neither
  /// written nor included in the size or the hash.
  /// </summary>
  private long timestamp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Timestamp {
    get { return timestamp_; }
    // The setter accepts any value without checks. Setting 0 makes the field look absent to
    // WriteTo, CalculateSize, GetHashCode and MergeFrom(message).
    set {
      timestamp_ = value;
    }
  }

  /// <summary>Field number for the "ProcessType" field.</summary>
  public const int ProcessTypeFieldNumber = 2;
  private uint processType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ProcessType {
    get { return processType_; }
    set {
      processType_ = value;
    }
  }

  /// <summary>Field number for the "WindowType" field.</summary>
  public const int WindowTypeFieldNumber = 3;
  private uint windowType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint WindowType {
    get { return windowType_; }
    set {
      windowType_ = value;
    }
  }

  /// <summary>Field number for the "Pressure" field.</summary>
  public const int PressureFieldNumber = 4;
  /// <summary>
  /// Signed int32 written as a plain varint rather than zigzag: 100 takes 1 byte on the wire, but a
  /// negative value such as -1 is sign-extended and takes 10 bytes. Tilt and Azimuth are encoded
  /// the same way.
  /// </summary>
  private int pressure_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Pressure {
    get { return pressure_; }
    set {
      pressure_ = value;
    }
  }

  /// <summary>Field number for the "Tilt" field.</summary>
  public const int TiltFieldNumber = 5;
  private int tilt_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Tilt {
    get { return tilt_; }
    set {
      tilt_ = value;
    }
  }

  /// <summary>Field number for the "Azimuth" field.</summary>
  public const int AzimuthFieldNumber = 6;
  private int azimuth_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Azimuth {
    get { return azimuth_; }
    set {
      azimuth_ = value;
    }
  }

  /// <summary>Field number for the "BatteryStatus" field.</summary>
  public const int BatteryStatusFieldNumber = 7;
  private uint batteryStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint BatteryStatus {
    get { return batteryStatus_; }
    set {
      batteryStatus_ = value;
    }
  }

  /// <summary>Field number for the "HoverHeight" field.</summary>
  public const int HoverHeightFieldNumber = 8;
  private uint hoverHeight_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint HoverHeight {
    get { return hoverHeight_; }
    set {
      hoverHeight_ = value;
    }
  }

  /// <summary>Field number for the "TipNoiseState" field.</summary>
  public const int TipNoiseStateFieldNumber = 9;
  private uint tipNoiseState_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TipNoiseState {
    get { return tipNoiseState_; }
    set {
      tipNoiseState_ = value;
    }
  }

  /// <summary>Field number for the "I2HState" field.</summary>
  public const int I2HStateFieldNumber = 10;
  private uint i2HState_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint I2HState {
    get { return i2HState_; }
    set {
      i2HState_ = value;
    }
  }

  /// <summary>Field number for the "IsPenNearBorder" field.</summary>
  public const int IsPenNearBorderFieldNumber = 11;
  /// <summary>
  /// Fields 11 to 13 are flags; false is their default and is never written, so only true values
  /// reach the wire.
  /// </summary>
  private bool isPenNearBorder_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsPenNearBorder {
    get { return isPenNearBorder_; }
    set {
      isPenNearBorder_ = value;
    }
  }

  /// <summary>Field number for the "IsCoMOffsetCalc" field.</summary>
  public const int IsCoMOffsetCalcFieldNumber = 12;
  private bool isCoMOffsetCalc_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsCoMOffsetCalc {
    get { return isCoMOffsetCalc_; }
    set {
      isCoMOffsetCalc_ = value;
    }
  }

  /// <summary>Field number for the "IsPucAlgoNeeded" field.</summary>
  public const int IsPucAlgoNeededFieldNumber = 13;
  private bool isPucAlgoNeeded_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsPucAlgoNeeded {
    get { return isPucAlgoNeeded_; }
    set {
      isPucAlgoNeeded_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A null argument or one of another type becomes null through `as`, and the typed overload
    // answers null with false.
    return Equals(other as PenPostProcessingTrackManagerProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenPostProcessingTrackManagerProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares fields in field-number order and returns false at the first difference. Unknown
    // fields must match as well, so two messages with the same known values but different
    // unrecognised data are unequal.
    if (Timestamp != other.Timestamp) return false;
    if (ProcessType != other.ProcessType) return false;
    if (WindowType != other.WindowType) return false;
    if (Pressure != other.Pressure) return false;
    if (Tilt != other.Tilt) return false;
    if (Azimuth != other.Azimuth) return false;
    if (BatteryStatus != other.BatteryStatus) return false;
    if (HoverHeight != other.HoverHeight) return false;
    if (TipNoiseState != other.TipNoiseState) return false;
    if (I2HState != other.I2HState) return false;
    if (IsPenNearBorder != other.IsPenNearBorder) return false;
    if (IsCoMOffsetCalc != other.IsCoMOffsetCalc) return false;
    if (IsPucAlgoNeeded != other.IsPucAlgoNeeded) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each field that is not at its default, which keeps it
    // consistent with Equals. Because XOR is used, equal hashes from two fields cancel: Tilt 5
    // with Azimuth 5 gives 1 ^ 5 ^ 5 = 1, the same as both being 0.
    int hash = 1;
    if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
    if (ProcessType != 0) hash ^= ProcessType.GetHashCode();
    if (WindowType != 0) hash ^= WindowType.GetHashCode();
    if (Pressure != 0) hash ^= Pressure.GetHashCode();
    if (Tilt != 0) hash ^= Tilt.GetHashCode();
    if (Azimuth != 0) hash ^= Azimuth.GetHashCode();
    if (BatteryStatus != 0) hash ^= BatteryStatus.GetHashCode();
    if (HoverHeight != 0) hash ^= HoverHeight.GetHashCode();
    if (TipNoiseState != 0) hash ^= TipNoiseState.GetHashCode();
    if (I2HState != 0) hash ^= I2HState.GetHashCode();
    if (IsPenNearBorder != false) hash ^= IsPenNearBorder.GetHashCode();
    if (IsCoMOffsetCalc != false) hash ^= IsCoMOffsetCalc.GetHashCode();
    if (IsPucAlgoNeeded != false) hash ^= IsPucAlgoNeeded.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON text through the library's diagnostic formatter.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each raw tag is the field number shifted left three bits, with wire type 0 (varint) in the
    // low bits: field 1 gives 8, and field 13 gives 13 << 3 = 104. These values must match the
    // case labels in MergeFrom(CodedInputStream).
    if (Timestamp != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(Timestamp);
    }
    if (ProcessType != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(ProcessType);
    }
    if (WindowType != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(WindowType);
    }
    if (Pressure != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Pressure);
    }
    if (Tilt != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Tilt);
    }
    if (Azimuth != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Azimuth);
    }
    if (BatteryStatus != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(BatteryStatus);
    }
    if (HoverHeight != 0) {
      output.WriteRawTag(64);
      output.WriteUInt32(HoverHeight);
    }
    if (TipNoiseState != 0) {
      output.WriteRawTag(72);
      output.WriteUInt32(TipNoiseState);
    }
    if (I2HState != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(I2HState);
    }
    if (IsPenNearBorder != false) {
      output.WriteRawTag(88);
      output.WriteBool(IsPenNearBorder);
    }
    if (IsCoMOffsetCalc != false) {
      output.WriteRawTag(96);
      output.WriteBool(IsCoMOffsetCalc);
    }
    if (IsPucAlgoNeeded != false) {
      output.WriteRawTag(104);
      output.WriteBool(IsPucAlgoNeeded);
    }
    // Unknown fields are written after all known fields, so a record that is parsed and rewritten
    // keeps data for fields this class does not define.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Mirrors WriteTo field for field. Each present field costs one tag byte, since every field
    // number here is below 16, plus its varint length. For example, a Timestamp of 300 needs two
    // varint bytes and adds 3, and each true flag adds 1 + 1.
    int size = 0;
    if (Timestamp != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
    }
    if (ProcessType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ProcessType);
    }
    if (WindowType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WindowType);
    }
    if (Pressure != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pressure);
    }
    if (Tilt != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Tilt);
    }
    if (Azimuth != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Azimuth);
    }
    if (BatteryStatus != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BatteryStatus);
    }
    if (HoverHeight != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(HoverHeight);
    }
    if (TipNoiseState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TipNoiseState);
    }
    if (I2HState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(I2HState);
    }
    if (IsPenNearBorder != false) {
      size += 1 + 1;
    }
    if (IsCoMOffsetCalc != false) {
      size += 1 + 1;
    }
    if (IsPucAlgoNeeded != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenPostProcessingTrackManagerProto other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values are copied across, so a merge can never reset a field here to 0 or
    // false.
    if (other.Timestamp != 0L) {
      Timestamp = other.Timestamp;
    }
    if (other.ProcessType != 0) {
      ProcessType = other.ProcessType;
    }
    if (other.WindowType != 0) {
      WindowType = other.WindowType;
    }
    if (other.Pressure != 0) {
      Pressure = other.Pressure;
    }
    if (other.Tilt != 0) {
      Tilt = other.Tilt;
    }
    if (other.Azimuth != 0) {
      Azimuth = other.Azimuth;
    }
    if (other.BatteryStatus != 0) {
      BatteryStatus = other.BatteryStatus;
    }
    if (other.HoverHeight != 0) {
      HoverHeight = other.HoverHeight;
    }
    if (other.TipNoiseState != 0) {
      TipNoiseState = other.TipNoiseState;
    }
    if (other.I2HState != 0) {
      I2HState = other.I2HState;
    }
    if (other.IsPenNearBorder != false) {
      IsPenNearBorder = other.IsPenNearBorder;
    }
    if (other.IsCoMOffsetCalc != false) {
      IsCoMOffsetCalc = other.IsCoMOffsetCalc;
    }
    if (other.IsPucAlgoNeeded != false) {
      IsPucAlgoNeeded = other.IsPucAlgoNeeded;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or the current limit, which ends the loop. A
    // scalar field that appears twice is overwritten, so its last occurrence wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any tag not matched below is stored as an unknown field instead of being dropped,
        // including a known field number that arrives with a different wire type.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Timestamp = input.ReadInt64();
          break;
        }
        case 16: {
          ProcessType = input.ReadUInt32();
          break;
        }
        case 24: {
          WindowType = input.ReadUInt32();
          break;
        }
        case 32: {
          Pressure = input.ReadInt32();
          break;
        }
        case 40: {
          Tilt = input.ReadInt32();
          break;
        }
        case 48: {
          Azimuth = input.ReadInt32();
          break;
        }
        case 56: {
          BatteryStatus = input.ReadUInt32();
          break;
        }
        case 64: {
          HoverHeight = input.ReadUInt32();
          break;
        }
        case 72: {
          TipNoiseState = input.ReadUInt32();
          break;
        }
        case 80: {
          I2HState = input.ReadUInt32();
          break;
        }
        case 88: {
          IsPenNearBorder = input.ReadBool();
          break;
        }
        case 96: {
          IsCoMOffsetCalc = input.ReadBool();
          break;
        }
        case 104: {
          IsPucAlgoNeeded = input.ReadBool();
          break;
        }
      }
    }
  }

}
#endregion
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
