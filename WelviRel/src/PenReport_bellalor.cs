/*
 * Two protocol buffer message classes, one pen sample with eleven fields and a list of such
 * samples, convert between objects and the binary wire format. Reading goes through Parser or
 * MergeFrom(CodedInputStream), which walks tags until the input ends and fills fields by tag.
 * Writing goes through CalculateSize and WriteTo, which must emit and count the same fields under
 * the same conditions. Scalars equal to zero and null nested messages count as absent: they are
 * not written, not hashed and not copied by MergeFrom. Tags the code does not recognize are kept
 * in _unknownFields and written back out, so a round trip keeps fields this code does not know.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// One pen report with scalar fields 1–2, 4–8 and 10–11, and nested messages at fields 3 (Position)
/// and 9 (HeatDevice).
/// </summary>
public sealed class PenReportProto : pb::IMessage<PenReportProto> {
  /// <summary>
  /// Holds the raw bytes of fields with unrecognized tags met while parsing; it stays null until
  /// such a field is seen, and every use here is guarded against null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Field numbers are the wire identity of each field, and each must match the tag constants
  /// hard-coded in WriteTo and MergeFrom (tag = number * 8 + wire type, e.g. 1 * 8 + 0 = 8).
  /// </summary>
  public const int TimestampFieldNumber = 1;
  private ulong timestamp_;

  public const int ButtonsFieldNumber = 2;
  private uint buttons_;

  public const int PositionFieldNumber = 3;
  /// <summary>
  /// Null means absent; the copy constructor, hashing, writing and merging test position_ directly
  /// to decide whether field 3 exists.
  /// </summary>
  private global::ReportPositionProto position_;

  public const int PressureFieldNumber = 4;
  private uint pressure_;

  public const int TiltXFieldNumber = 5;
  private uint tiltX_;

  public const int TiltYFieldNumber = 6;
  private uint tiltY_;

  public const int PenIdFieldNumber = 7;
  private uint penId_;

  public const int PenVendorIdFieldNumber = 8;
  private uint penVendorId_;

  public const int HeatDeviceFieldNumber = 9;
  private global::HeatDeviceProto heatDevice_;

  public const int CycleNumberFieldNumber = 10;
  /// <summary>
  /// Signed int32 written as a plain varint, so a negative value is sign-extended and costs 10
  /// bytes on the wire, unlike the unsigned fields.
  /// </summary>
  private int cycleNumber_;

  public const int FrameNumberFieldNumber = 11;
  private int frameNumber_;

  /// <summary>
  /// Shared parser whose factory yields a fresh empty message for each parse, which
  /// MergeFrom(CodedInputStream) then fills.
  /// </summary>
  private static readonly pb::MessageParser<PenReportProto> _parser = new pb::MessageParser<PenReportProto>(() => new PenReportProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenReportProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 selects this message in PenReportReflection's descriptor; PenReportsProto below uses
    // index 1.
    get { return global::PenReportReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenReportProto() {
  }

  /// <summary>
  /// Scalars are assigned, while the two nested messages are cloned, so edits to the copy's
  /// Position or HeatDevice do not reach other; a null nested message stays null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenReportProto(PenReportProto other) : this() {
    timestamp_ = other.timestamp_;
    buttons_ = other.buttons_;
    Position = other.position_ != null ? other.Position.Clone() : null;
    pressure_ = other.pressure_;
    tiltX_ = other.tiltX_;
    tiltY_ = other.tiltY_;
    penId_ = other.penId_;
    penVendorId_ = other.penVendorId_;
    HeatDevice = other.heatDevice_ != null ? other.HeatDevice.Clone() : null;
    cycleNumber_ = other.cycleNumber_;
    frameNumber_ = other.frameNumber_;
    // Unknown fields are cloned as well, so re-encoding the copy yields the same fields as the
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenReportProto Clone() {
    return new PenReportProto(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ulong Timestamp {
    get { return timestamp_; }
    set {
      timestamp_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Buttons {
    get { return buttons_; }
    set {
      buttons_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ReportPositionProto Position {
    get { return position_; }
    set {
      position_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Pressure {
    get { return pressure_; }
    set {
      pressure_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TiltX {
    get { return tiltX_; }
    set {
      tiltX_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TiltY {
    get { return tiltY_; }
    set {
      tiltY_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PenId {
    get { return penId_; }
    set {
      penId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PenVendorId {
    get { return penVendorId_; }
    set {
      penVendorId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::HeatDeviceProto HeatDevice {
    get { return heatDevice_; }
    set {
      heatDevice_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int FrameNumber {
    get { return frameNumber_; }
    set {
      frameNumber_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A non-PenReportProto argument becomes null through as, and the typed overload then returns
    // false.
    return Equals(other as PenReportProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenReportProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Timestamp != other.Timestamp) return false;
    if (Buttons != other.Buttons) return false;
    // object.Equals treats two null nested messages as equal and a null against a present one as
    // different; otherwise it defers to the nested type's own Equals.
    if (!object.Equals(Position, other.Position)) return false;
    if (Pressure != other.Pressure) return false;
    if (TiltX != other.TiltX) return false;
    if (TiltY != other.TiltY) return false;
    if (PenId != other.PenId) return false;
    if (PenVendorId != other.PenVendorId) return false;
    if (!object.Equals(HeatDevice, other.HeatDevice)) return false;
    if (CycleNumber != other.CycleNumber) return false;
    if (FrameNumber != other.FrameNumber) return false;
    // Static object.Equals, so two null unknown sets compare equal; a message with unknown bytes
    // differs from one without, even when all known fields match.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields; e.g. a message with only Buttons = 3 hashes
    // to 1 ^ 3 = 2, because a uint hashes to its own value.
    int hash = 1;
    if (Timestamp != 0UL) hash ^= Timestamp.GetHashCode();
    if (Buttons != 0) hash ^= Buttons.GetHashCode();
    if (position_ != null) hash ^= Position.GetHashCode();
    if (Pressure != 0) hash ^= Pressure.GetHashCode();
    if (TiltX != 0) hash ^= TiltX.GetHashCode();
    if (TiltY != 0) hash ^= TiltY.GetHashCode();
    if (PenId != 0) hash ^= PenId.GetHashCode();
    if (PenVendorId != 0) hash ^= PenVendorId.GetHashCode();
    if (heatDevice_ != null) hash ^= HeatDevice.GetHashCode();
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
    if (FrameNumber != 0) hash ^= FrameNumber.GetHashCode();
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

  /// <summary>
  /// Writes fields in ascending field-number order, each as a one-byte tag followed by its value,
  /// and skips zero scalars and null messages; these conditions must match CalculateSize, because
  /// nested messages are length-prefixed with their computed size.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Timestamp != 0UL) {
      output.WriteRawTag(8);
      output.WriteUInt64(Timestamp);
    }
    if (Buttons != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(Buttons);
    }
    if (position_ != null) {
      // 26 = 3 * 8 + 2: field 3, length-delimited; WriteMessage writes the nested size and then
      // its bytes.
      output.WriteRawTag(26);
      output.WriteMessage(Position);
    }
    if (Pressure != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(Pressure);
    }
    if (TiltX != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(TiltX);
    }
    if (TiltY != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(TiltY);
    }
    if (PenId != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(PenId);
    }
    if (PenVendorId != 0) {
      output.WriteRawTag(64);
      output.WriteUInt32(PenVendorId);
    }
    if (heatDevice_ != null) {
      // 74 = 9 * 8 + 2: field 9, length-delimited.
      output.WriteRawTag(74);
      output.WriteMessage(HeatDevice);
    }
    if (CycleNumber != 0) {
      // 80 = 10 * 8 + 0: field 10 as a varint.
      output.WriteRawTag(80);
      output.WriteInt32(CycleNumber);
    }
    if (FrameNumber != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(FrameNumber);
    }
    if (_unknownFields != null) {
      // Unknown fields go after all known ones, so their byte position can differ from where they
      // sat in the parsed input.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each present field adds 1 for its tag, since every tag here is below 128 and fits in one
    // varint byte, plus its encoded value; e.g. Pressure = 300 needs 2 varint bytes, giving 3.
    int size = 0;
    if (Timestamp != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Timestamp);
    }
    if (Buttons != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Buttons);
    }
    if (position_ != null) {
      // ComputeMessageSize counts the length prefix as well as the nested body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Position);
    }
    if (Pressure != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Pressure);
    }
    if (TiltX != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TiltX);
    }
    if (TiltY != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TiltY);
    }
    if (PenId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PenId);
    }
    if (PenVendorId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PenVendorId);
    }
    if (heatDevice_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeatDevice);
    }
    if (CycleNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CycleNumber);
    }
    if (FrameNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FrameNumber);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only the fields that are non-zero in other, so a zero there never clears a value here;
  /// e.g. merging Pressure 0 onto Pressure 500 keeps 500. Nested messages merge field by field
  /// instead of being replaced.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenReportProto other) {
    // A null source does nothing rather than throwing.
    if (other == null) {
      return;
    }
    if (other.Timestamp != 0UL) {
      Timestamp = other.Timestamp;
    }
    if (other.Buttons != 0) {
      Buttons = other.Buttons;
    }
    if (other.position_ != null) {
      if (position_ == null) {
        // An empty target is created first so the nested merge has something to fill; after this,
        // position_ is non-null even if other's Position held only defaults.
        position_ = new global::ReportPositionProto();
      }
      Position.MergeFrom(other.Position);
    }
    if (other.Pressure != 0) {
      Pressure = other.Pressure;
    }
    if (other.TiltX != 0) {
      TiltX = other.TiltX;
    }
    if (other.TiltY != 0) {
      TiltY = other.TiltY;
    }
    if (other.PenId != 0) {
      PenId = other.PenId;
    }
    if (other.PenVendorId != 0) {
      PenVendorId = other.PenVendorId;
    }
    if (other.heatDevice_ != null) {
      if (heatDevice_ == null) {
        heatDevice_ = new global::HeatDeviceProto();
      }
      HeatDevice.MergeFrom(other.HeatDevice);
    }
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    if (other.FrameNumber != 0) {
      FrameNumber = other.FrameNumber;
    }
    // The unknown fields of both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input or of the enclosing length-limited
  /// message, so fields may arrive in any order, and a scalar tag seen twice keeps its last value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any unrecognized tag, including a known field number sent with another wire type, is
          // stored with its bytes in _unknownFields rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Timestamp = input.ReadUInt64();
          break;
        }
        case 16: {
          Buttons = input.ReadUInt32();
          break;
        }
        case 26: {
          // A second field-3 record merges into the existing Position instead of replacing it.
          if (position_ == null) {
            position_ = new global::ReportPositionProto();
          }
          input.ReadMessage(position_);
          break;
        }
        case 32: {
          Pressure = input.ReadUInt32();
          break;
        }
        case 40: {
          TiltX = input.ReadUInt32();
          break;
        }
        case 48: {
          TiltY = input.ReadUInt32();
          break;
        }
        case 56: {
          PenId = input.ReadUInt32();
          break;
        }
        case 64: {
          PenVendorId = input.ReadUInt32();
          break;
        }
        case 74: {
          // Same rule as Position: repeated field-9 records accumulate into one HeatDevice.
          if (heatDevice_ == null) {
            heatDevice_ = new global::HeatDeviceProto();
          }
          input.ReadMessage(heatDevice_);
          break;
        }
        case 80: {
          CycleNumber = input.ReadInt32();
          break;
        }
        case 88: {
          FrameNumber = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Wrapper holding a list of pen reports as repeated field 1.
/// </summary>
public sealed class PenReportsProto : pb::IMessage<PenReportsProto> {
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Codec for tag 10 = 1 * 8 + 2: each report is written as its own length-prefixed record and
  /// read back with PenReportProto.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::PenReportProto> _repeated_penReport_codec
      = pb::FieldCodec.ForMessage(10, global::PenReportProto.Parser);
  /// <summary>
  /// Readonly and created with the object, so the list is never null; callers change its contents
  /// through PenReport instead of replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::PenReportProto> penReport_ = new pbc::RepeatedField<global::PenReportProto>();

  public const int PenReportFieldNumber = 1;

  private static readonly pb::MessageParser<PenReportsProto> _parser = new pb::MessageParser<PenReportsProto>(() => new PenReportsProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenReportsProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::PenReportReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenReportsProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenReportsProto(PenReportsProto other) : this() {
    // RepeatedField.Clone clones the list and, for message elements, each report in it.
    penReport_ = other.penReport_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenReportsProto Clone() {
    return new PenReportsProto(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::PenReportProto> PenReport {
    get { return penReport_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PenReportsProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenReportsProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality is ordered and element by element, so the same reports in another
    // order compare unequal.
    if(!penReport_.Equals(other.penReport_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // The list hash is mixed in even when the list is empty, unlike the zero checks on single
    // fields.
    hash ^= penReport_.GetHashCode();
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
    // Writes one tag-10 record per element; an empty list writes nothing.
    penReport_.WriteTo(output, _repeated_penReport_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Sums, over the elements, one tag byte, the length prefix and each report's own size.
    size += penReport_.CalculateSize(_repeated_penReport_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenReportsProto other) {
    if (other == null) {
      return;
    }
    // Appends other's reports after the existing ones, so merging the same source twice leaves
    // each of its reports in the list twice.
    penReport_.Add(other.penReport_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Each tag-10 record parses one report and appends it, so reports from several records
          // or from concatenated inputs accumulate in order.
          penReport_.AddEntriesFrom(input, _repeated_penReport_codec);
          break;
        }
      }
    }
  }

}

#endregion
