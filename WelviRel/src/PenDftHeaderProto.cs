/// <summary>
/// Holds one header record of five unsigned numbers and one byte string, and reads and writes it in
/// the protobuf binary format under proto3 rules, where zero or empty counts as unset and is left
/// out of the output. WriteTo and CalculateSize visit the fields in the same order with the same
/// skip tests, so the reported size matches the bytes written. Parser creates an empty instance and
/// fills it through MergeFrom(CodedInputStream). There each tag picks a field, and unrecognized
/// tags are kept in _unknownFields so they are written back later. Equality, hashing and cloning
/// cover all six fields and those unknown fields.
/// </summary>
public sealed class PenDftHeaderProto : Google.Protobuf.IMessage<PenDftHeaderProto>, Google.Protobuf.IMessage, System.IEquatable<PenDftHeaderProto>, Google.Protobuf.IDeepCloneable<PenDftHeaderProto> {
  /// <summary>
  /// Stays null until parsing or merging meets a tag this type does not know; those bytes are then
  /// re-emitted after the known fields.
  /// </summary>
  private Google.Protobuf.UnknownFieldSet _unknownFields;

  /// <summary>
  /// Field number for the "count" field.
  /// </summary>
  public const int CountFieldNumber = 1;
  private uint count_;

  /// <summary>
  /// Field number for the "numOfFreq" field.
  /// </summary>
  public const int NumOfFreqFieldNumber = 2;
  private uint numOfFreq_;

  /// <summary>
  /// Field number for the "windowIndex" field.
  /// </summary>
  public const int WindowIndexFieldNumber = 3;
  private uint windowIndex_;

  /// <summary>
  /// Field number for the "isFingerFeature" field.
  /// </summary>
  public const int IsFingerFeatureFieldNumber = 4;
  /// <summary>
  /// Starts as the empty byte string rather than null, and the setter keeps it non-null, so the
  /// Length tests below never see null.
  /// </summary>
  private Google.Protobuf.ByteString isFingerFeature_ = Google.Protobuf.ByteString.Empty;

  /// <summary>
  /// Field number for the "penAcqTime" field.
  /// </summary>
  public const int PenAcqTimeFieldNumber = 5;
  private uint penAcqTime_;

  /// <summary>
  /// Field number for the "windowType" field.
  /// </summary>
  public const int WindowTypeFieldNumber = 6;
  private uint windowType_;

  /// <summary>
  /// Gets the parser.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static Google.Protobuf.MessageParser<PenDftHeaderProto> Parser { get { return _parser; } }

  /// <summary>
  /// Gets the descriptor for this message type.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    // Index 2 selects this type by its position among the messages of
    // CombinedSectionPenDftWindowData.proto; it must follow any change in that message order.
    get { return global::CombinedSectionPenDftWindowDataReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenDftHeaderProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenDftHeaderProto(PenDftHeaderProto other) : this() {
    count_ = other.count_;
    numOfFreq_ = other.numOfFreq_;
    windowIndex_ = other.windowIndex_;
    // ByteString is immutable, so sharing the reference gives the copy an independent value; only
    // the unknown-field set needs a real clone.
    isFingerFeature_ = other.isFingerFeature_;
    penAcqTime_ = other.penAcqTime_;
    windowType_ = other.windowType_;
    _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenDftHeaderProto Clone() {
    return new PenDftHeaderProto(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Count {
    get { return count_; }
    set {
      count_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint NumOfFreq {
    get { return numOfFreq_; }
    set {
      numOfFreq_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint WindowIndex {
    get { return windowIndex_; }
    set {
      windowIndex_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Google.Protobuf.ByteString IsFingerFeature {
    get { return isFingerFeature_; }
    set {
      // Null throws instead of being stored; assign ByteString.Empty to clear the field.
      isFingerFeature_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PenAcqTime {
    get { return penAcqTime_; }
    set {
      penAcqTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint WindowType {
    get { return windowType_; }
    set {
      windowType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PenDftHeaderProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenDftHeaderProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Count != other.Count) return false;
    if (NumOfFreq != other.NumOfFreq) return false;
    if (WindowIndex != other.WindowIndex) return false;
    // ByteString overloads the inequality operator to compare contents, so two byte strings
    // holding the same bytes count as equal.
    if (IsFingerFeature != other.IsFingerFeature) return false;
    if (PenAcqTime != other.PenAcqTime) return false;
    if (WindowType != other.WindowType) return false;
    // Unknown fields take part in equality, so two headers with equal known fields but different
    // unrecognized data are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Zero and empty fields are skipped, following the same unset rule used for writing.
    if (Count != 0) hash ^= Count.GetHashCode();
    if (NumOfFreq != 0) hash ^= NumOfFreq.GetHashCode();
    if (WindowIndex != 0) hash ^= WindowIndex.GetHashCode();
    if (IsFingerFeature.Length != 0) hash ^= IsFingerFeature.GetHashCode();
    if (PenAcqTime != 0) hash ^= PenAcqTime.GetHashCode();
    if (WindowType != 0) hash ^= WindowType.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    if (Count != 0) {
      // A tag is the field number shifted left three bits, OR'd with the wire type. 8 is field 1
      // as a varint, and 34 is 4 << 3 | 2 for the length-prefixed byte string.
      output.WriteRawTag(8);
      output.WriteUInt32(Count);
    }
    if (NumOfFreq != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(NumOfFreq);
    }
    if (WindowIndex != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(WindowIndex);
    }
    if (IsFingerFeature.Length != 0) {
      output.WriteRawTag(34);
      output.WriteBytes(IsFingerFeature);
    }
    if (PenAcqTime != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(PenAcqTime);
    }
    if (WindowType != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(WindowType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Count != 0) {
      // All field numbers are below 16, so each tag takes the one byte counted by the leading 1. A
      // Count of 300 adds 1 + 2 = 3 bytes.
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Count);
    }
    if (NumOfFreq != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(NumOfFreq);
    }
    if (WindowIndex != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(WindowIndex);
    }
    if (IsFingerFeature.Length != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeBytesSize(IsFingerFeature);
    }
    if (PenAcqTime != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(PenAcqTime);
    }
    if (WindowType != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(WindowType);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenDftHeaderProto other) {
    if (other == null) {
      return;
    }
    // Only non-zero values overwrite, so merging can never reset a field to zero; an incoming
    // Count of 0 leaves the current Count as it is.
    if (other.Count != 0) {
      Count = other.Count;
    }
    if (other.NumOfFreq != 0) {
      NumOfFreq = other.NumOfFreq;
    }
    if (other.WindowIndex != 0) {
      WindowIndex = other.WindowIndex;
    }
    if (other.IsFingerFeature.Length != 0) {
      IsFingerFeature = other.IsFingerFeature;
    }
    if (other.PenAcqTime != 0) {
      PenAcqTime = other.PenAcqTime;
    }
    if (other.WindowType != 0) {
      WindowType = other.WindowType;
    }
    _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. A scalar tag that appears
    // twice is simply overwritten, so the last value wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below, including a known field number sent with a different wire
          // type, goes to _unknownFields instead of being dropped.
          _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Count = input.ReadUInt32();
          break;
        }
        case 16: {
          NumOfFreq = input.ReadUInt32();
          break;
        }
        case 24: {
          WindowIndex = input.ReadUInt32();
          break;
        }
        case 34: {
          IsFingerFeature = input.ReadBytes();
          break;
        }
        case 40: {
          PenAcqTime = input.ReadUInt32();
          break;
        }
        case 48: {
          WindowType = input.ReadUInt32();
          break;
        }
      }
    }
  }

  /// <summary>
  /// Each parse starts from a fresh empty instance made by this factory.
  /// </summary>
  private static readonly Google.Protobuf.MessageParser<PenDftHeaderProto> _parser = new Google.Protobuf.MessageParser<PenDftHeaderProto>(() => new PenDftHeaderProto());

}
