/// <summary>
/// Carries one result record: six unsigned scalar fields plus two signed integer lists, PReal and
/// PImage, read from and written to the protobuf binary format under proto3 rules. Scalars equal to
/// zero are left out of the output, while each list is written packed as one length-prefixed block.
/// MergeFrom(CodedInputStream) accepts the lists either packed or with one tag per element, so data
/// from either kind of writer parses to the same lists. WriteTo and CalculateSize must handle each
/// field the same way. Equals, GetHashCode and Clone cover both lists and the kept unknown fields.
/// </summary>
public sealed class PenDftResultProto : Google.Protobuf.IMessage<PenDftResultProto>, Google.Protobuf.IMessage, System.IEquatable<PenDftResultProto>, Google.Protobuf.IDeepCloneable<PenDftResultProto> {
  /// <summary>
  /// Null until an unrecognized tag is read or merged in; its bytes are then written back after the
  /// known fields.
  /// </summary>
  private Google.Protobuf.UnknownFieldSet _unknownFields;

  /// <summary>
  /// Field number for the "rxFreq" field.
  /// </summary>
  public const int RxFreqFieldNumber = 1;
  private uint rxFreq_;

  /// <summary>
  /// Field number for the "maxMag" field.
  /// </summary>
  public const int MaxMagFieldNumber = 2;
  private uint maxMag_;

  /// <summary>
  /// Field number for the "p_real" field.
  /// </summary>
  public const int PRealFieldNumber = 3;

  /// <summary>
  /// Field number for the "p_image" field.
  /// </summary>
  public const int PImageFieldNumber = 4;

  /// <summary>
  /// Field number for the "startAnt" field.
  /// </summary>
  public const int StartAntFieldNumber = 5;
  private uint startAnt_;

  /// <summary>
  /// Field number for the "endAnt" field.
  /// </summary>
  public const int EndAntFieldNumber = 6;
  private uint endAnt_;

  /// <summary>
  /// Field number for the "maxMagAnt" field.
  /// </summary>
  public const int MaxMagAntFieldNumber = 7;
  private uint maxMagAnt_;

  /// <summary>
  /// Field number for the "spare" field.
  /// </summary>
  public const int SpareFieldNumber = 8;
  private uint spare_;

  /// <summary>
  /// Gets the parser.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static Google.Protobuf.MessageParser<PenDftResultProto> Parser { get { return _parser; } }

  /// <summary>
  /// Gets the descriptor for this message type.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    // Index 1 ties this type to the second message in the descriptor of
    // CombinedSectionPenDftWindowData.proto, so it must match the message order there.
    get { return global::CombinedSectionPenDftWindowDataReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// These lists have no setters and are replaced only in the copy constructor, so PReal and PImage
  /// never return null; callers change the contents in place.
  /// </summary>
  private readonly Google.Protobuf.Collections.RepeatedField<int> pReal_ = new Google.Protobuf.Collections.RepeatedField<int>();
  private readonly Google.Protobuf.Collections.RepeatedField<int> pImage_ = new Google.Protobuf.Collections.RepeatedField<int>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenDftResultProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenDftResultProto(PenDftResultProto other) : this() {
    rxFreq_ = other.rxFreq_;
    maxMag_ = other.maxMag_;
    // Clone makes separate lists, so adding to the copy's PReal leaves this message's list
    // unchanged; int elements need no deeper copy.
    pReal_ = other.pReal_.Clone();
    pImage_ = other.pImage_.Clone();
    startAnt_ = other.startAnt_;
    endAnt_ = other.endAnt_;
    maxMagAnt_ = other.maxMagAnt_;
    spare_ = other.spare_;
    _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenDftResultProto Clone() {
    return new PenDftResultProto(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint RxFreq {
    get { return rxFreq_; }
    set {
      rxFreq_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint MaxMag {
    get { return maxMag_; }
    set {
      maxMag_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Google.Protobuf.Collections.RepeatedField<int> PReal {
    // Returns the live list, not a copy, so adding or clearing through it changes this message
    // directly.
    get { return pReal_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Google.Protobuf.Collections.RepeatedField<int> PImage {
    get { return pImage_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint StartAnt {
    get { return startAnt_; }
    set {
      startAnt_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint EndAnt {
    get { return endAnt_; }
    set {
      endAnt_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint MaxMagAnt {
    get { return maxMagAnt_; }
    set {
      maxMagAnt_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Spare {
    get { return spare_; }
    set {
      spare_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A null argument, or one of another type, becomes null through the as cast, and the typed
    // Equals then returns false.
    return Equals(other as PenDftResultProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenDftResultProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RxFreq != other.RxFreq) return false;
    if (MaxMag != other.MaxMag) return false;
    // List equality compares counts and then elements in order, so [1, 2] and [2, 1] differ.
    if(!pReal_.Equals(other.pReal_)) return false;
    if(!pImage_.Equals(other.pImage_)) return false;
    if (StartAnt != other.StartAnt) return false;
    if (EndAnt != other.EndAnt) return false;
    if (MaxMagAnt != other.MaxMagAnt) return false;
    if (Spare != other.Spare) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (RxFreq != 0) hash ^= RxFreq.GetHashCode();
    if (MaxMag != 0) hash ^= MaxMag.GetHashCode();
    // Both lists are always hashed, even when empty, because Equals always compares them.
    hash ^= pReal_.GetHashCode();
    hash ^= pImage_.GetHashCode();
    if (StartAnt != 0) hash ^= StartAnt.GetHashCode();
    if (EndAnt != 0) hash ^= EndAnt.GetHashCode();
    if (MaxMagAnt != 0) hash ^= MaxMagAnt.GetHashCode();
    if (Spare != 0) hash ^= Spare.GetHashCode();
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
    if (RxFreq != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(RxFreq);
    }
    if (MaxMag != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(MaxMag);
    }
    // The codec's tag 26 makes this output packed: one tag, a byte length, then each value as a
    // varint. An empty list writes nothing.
    pReal_.WriteTo(output, _repeated_pReal_codec);
    // Field 4 is written in the same packed form, between MaxMag and StartAnt, to keep ascending
    // field order.
    pImage_.WriteTo(output, _repeated_pImage_codec);
    if (StartAnt != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(StartAnt);
    }
    if (EndAnt != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(EndAnt);
    }
    if (MaxMagAnt != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(MaxMagAnt);
    }
    if (Spare != 0) {
      output.WriteRawTag(64);
      output.WriteUInt32(Spare);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RxFreq != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(RxFreq);
    }
    if (MaxMag != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(MaxMag);
    }
    // Counts the tag, the length prefix and every element. For example [1, -1] costs 1 + 1 + 1 +
    // 10 = 13 bytes, because a negative int32 is sign-extended to a ten-byte varint.
    size += pReal_.CalculateSize(_repeated_pReal_codec);
    size += pImage_.CalculateSize(_repeated_pImage_codec);
    if (StartAnt != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(StartAnt);
    }
    if (EndAnt != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(EndAnt);
    }
    if (MaxMagAnt != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(MaxMagAnt);
    }
    if (Spare != 0) {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Spare);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenDftResultProto other) {
    if (other == null) {
      return;
    }
    if (other.RxFreq != 0) {
      // Only non-zero scalars overwrite, so a zero in other cannot clear a value here.
      RxFreq = other.RxFreq;
    }
    if (other.MaxMag != 0) {
      MaxMag = other.MaxMag;
    }
    // Lists are appended, not replaced: merging a PReal of [3] into [1, 2] gives [1, 2, 3].
    pReal_.Add(other.pReal_);
    pImage_.Add(other.pImage_);
    if (other.StartAnt != 0) {
      StartAnt = other.StartAnt;
    }
    if (other.EndAnt != 0) {
      EndAnt = other.EndAnt;
    }
    if (other.MaxMagAnt != 0) {
      MaxMagAnt = other.MaxMagAnt;
    }
    if (other.Spare != 0) {
      Spare = other.Spare;
    }
    // Unknown fields from other are added to this message's own set.
    _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags not matched below are kept in _unknownFields for the next WriteTo.
          _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          RxFreq = input.ReadUInt32();
          break;
        }
        case 16: {
          MaxMag = input.ReadUInt32();
          break;
        }
        // 26 is the packed form of field 3 and 24 the form with one varint per tag. AddEntriesFrom
        // reads whichever arrives and appends, so several blocks of either kind add up.
        case 26:
        case 24: {
          pReal_.AddEntriesFrom(input, _repeated_pReal_codec);
          break;
        }
        // In the same way, 34 is packed and 32 is unpacked for field 4.
        case 34:
        case 32: {
          pImage_.AddEntriesFrom(input, _repeated_pImage_codec);
          break;
        }
        case 40: {
          StartAnt = input.ReadUInt32();
          break;
        }
        case 48: {
          EndAnt = input.ReadUInt32();
          break;
        }
        case 56: {
          MaxMagAnt = input.ReadUInt32();
          break;
        }
        case 64: {
          Spare = input.ReadUInt32();
          break;
        }
      }
    }
  }

  private static readonly Google.Protobuf.MessageParser<PenDftResultProto> _parser = new Google.Protobuf.MessageParser<PenDftResultProto>(() => new PenDftResultProto());

  /// <summary>
  /// 26 is field 3 with the length-delimited wire type, which makes WriteTo emit the list packed;
  /// parsing still accepts 24 as well.
  /// </summary>
  private static readonly Google.Protobuf.FieldCodec<int> _repeated_pReal_codec
      = Google.Protobuf.FieldCodec.ForInt32(26);

  /// <summary>
  /// 34 is 4 &lt;&lt; 3 | 2, the packed tag for field 4.
  /// </summary>
  private static readonly Google.Protobuf.FieldCodec<int> _repeated_pImage_codec
      = Google.Protobuf.FieldCodec.ForInt32(34);

}
