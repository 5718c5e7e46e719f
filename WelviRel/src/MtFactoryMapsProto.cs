/*
 * Holds a list of per-band calibration records as a protocol buffer message and converts it to and
 * from the wire format. The outer message keeps one repeated field of nested FactoryMapsProto
 * records. Each record carries an optional BitShiftsProto, a repeated list of unsigned values, two
 * unsigned scalars and an optional CalibrationMapProto. Reading goes through the static Parser or
 * MergeFrom(CodedInputStream), writing goes through WriteTo, and CalculateSize predicts the byte
 * count that WriteTo emits, with all three walking the same tags. Tags the reader does not
 * recognise are kept in _unknownFields and written out again, so they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class MtFactoryMapsProto : pb::IMessage<MtFactoryMapsProto> {
    /// <summary>
    /// The parser creates an empty message through this factory and then fills it with MergeFrom,
    /// so parsing and merging share one code path.
    /// </summary>
    private static readonly pb::MessageParser<MtFactoryMapsProto> _parser = new pb::MessageParser<MtFactoryMapsProto>(() => new MtFactoryMapsProto());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, which is why every use below
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<MtFactoryMapsProto> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the first message type in the file descriptor that MtFactoryMapsProtoReflection
      // builds, so this depends on that class's static initialisation.
      get { return global::MtFactoryMapsProtoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public static partial class Types {
      public sealed partial class FactoryMapsProto : pb::IMessage<FactoryMapsProto> {
        private static readonly pb::MessageParser<FactoryMapsProto> _parser = new pb::MessageParser<FactoryMapsProto>(() => new FactoryMapsProto());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<FactoryMapsProto> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
          // The nested record's schema is the first nested type under the outer message's
          // descriptor.
          get { return global::MtFactoryMapsProto.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }
      }
    }
    #endregion

  #region Fields
  public const int FactoryMapsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is (field 1 &lt;&lt; 3) | wire type 2, so each element is written as its own
  /// length-delimited entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::MtFactoryMapsProto.Types.FactoryMapsProto> _repeated_factoryMaps_codec
      = pb::FieldCodec.ForMessage(10, global::MtFactoryMapsProto.Types.FactoryMapsProto.Parser);
  /// <summary>
  /// Readonly, so callers change the contents through FactoryMaps instead of swapping in another
  /// list.
  /// </summary>
  private readonly pbc::RepeatedField<global::MtFactoryMapsProto.Types.FactoryMapsProto> factoryMaps_ = new pbc::RepeatedField<global::MtFactoryMapsProto.Types.FactoryMapsProto>();

  #endregion

  #region Constructors
  [global::System.Diagnostics.DebuggerNonUserCode]
  public MtFactoryMapsProto() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCode]
  public MtFactoryMapsProto(MtFactoryMapsProto other) : this() {
    // Gives the copy its own list and unknown-field set, so adding to or removing from the copy's
    // list leaves the source untouched.
    factoryMaps_ = other.factoryMaps_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public MtFactoryMapsProto Clone() {
    return new MtFactoryMapsProto(this);
  }
  #endregion

  #region Public Properties
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<global::MtFactoryMapsProto.Types.FactoryMapsProto> FactoryMaps {
    get { return factoryMaps_; }
  }

  #endregion

  #region Equals
  [global::System.Diagnostics.DebuggerNonUserCode]
  public override bool Equals(object other) {
    return Equals(other as MtFactoryMapsProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool Equals(MtFactoryMapsProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Repeated fields compare element by element in order, so the same records in a different
    // order are not equal.
    if(!factoryMaps_.Equals(other.factoryMaps_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each part, which keeps the hash consistent with Equals.
    int hash = 1;
    hash ^= factoryMaps_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes every element under tag 10; an empty list writes nothing.
    factoryMaps_.WriteTo(output, _repeated_factoryMaps_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    // Must count exactly what WriteTo emits, or callers that size buffers from this will fall
    // short.
    size += factoryMaps_.CalculateSize(_repeated_factoryMaps_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(MtFactoryMapsProto other) {
    if (other == null) {
      return;
    }
    // Appends rather than replaces, so merging the same source twice duplicates every record.
    factoryMaps_.Add(other.factoryMaps_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are stored raw and not dropped, so a newer sender's fields are kept.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Each tag-10 occurrence adds one record, so records spread across the stream are
          // concatenated.
          factoryMaps_.AddEntriesFrom(input, _repeated_factoryMaps_codec);
          break;
        }
      }
    }
  }
  #endregion

  #region Nested types
  [global::System.Diagnostics.DebuggerNonUserCode]
  public static partial class Types {
    public sealed partial class FactoryMapsProto : pb::IMessage<FactoryMapsProto> {

      [global::System.Diagnostics.DebuggerNonUserCode]
      public FactoryMapsProto() {
        OnConstruction();
      }

      partial void OnConstruction();

      [global::System.Diagnostics.DebuggerNonUserCode]
      public FactoryMapsProto(FactoryMapsProto other) : this() {
        // Message fields may be null and are copied only when present; the two scalars are plain
        // values.
        bitShifts_ = other.bitShifts_ != null ? other.bitShifts_.Clone() : null;
        averagePerFrequency_ = other.averagePerFrequency_.Clone();
        bandAverage_ = other.bandAverage_;
        bandNumber_ = other.bandNumber_;
        map_ = other.map_ != null ? other.map_.Clone() : null;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public FactoryMapsProto Clone() {
        return new FactoryMapsProto(this);
      }

      /// <summary>Field number for the "BitShifts" field.</summary>
      public const int BitShiftsFieldNumber = 1;
      /// <summary>
      /// Null means the field is absent; only the message fields have presence, the scalars do not.
      /// </summary>
      private global::BitShiftsProto bitShifts_;

      /// <summary>Field number for the "AveragePerFrequency" field.</summary>
      public const int AveragePerFrequencyFieldNumber = 2;
      /// <summary>
      /// Tag 18 is (field 2 &lt;&lt; 3) | wire type 2, so the list is written packed as one
      /// length-prefixed run of varints.
      /// </summary>
      private static readonly pb::FieldCodec<uint> _repeated_averagePerFrequency_codec
          = pb::FieldCodec.ForUInt32(18);
      private readonly pbc::RepeatedField<uint> averagePerFrequency_ = new pbc::RepeatedField<uint>();

      /// <summary>Field number for the "BandAverage" field.</summary>
      public const int BandAverageFieldNumber = 3;
      /// <summary>
      /// Zero is the default and is never written, so a stored 0 and an unset value cannot be told
      /// apart after a round trip.
      /// </summary>
      private uint bandAverage_;

      /// <summary>Field number for the "BandNumber" field.</summary>
      public const int BandNumberFieldNumber = 4;
      private uint bandNumber_;

      /// <summary>Field number for the "Map" field.</summary>
      public const int MapFieldNumber = 5;
      private global::CalibrationMapProto map_;

      [global::System.Diagnostics.DebuggerNonUserCode]
      public global::BitShiftsProto BitShifts {
        get { return bitShifts_; }
        set {
          bitShifts_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public pbc::RepeatedField<uint> AveragePerFrequency {
        get { return averagePerFrequency_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public uint BandAverage {
        get { return bandAverage_; }
        set {
          bandAverage_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public uint BandNumber {
        get { return bandNumber_; }
        set {
          bandNumber_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public global::CalibrationMapProto Map {
        get { return map_; }
        set {
          map_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public override bool Equals(object other) {
        return Equals(other as FactoryMapsProto);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool Equals(FactoryMapsProto other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // object.Equals handles null on either side, so two absent BitShifts compare equal.
        if (!object.Equals(BitShifts, other.BitShifts)) return false;
        if(!averagePerFrequency_.Equals(other.averagePerFrequency_)) return false;
        if (BandAverage != other.BandAverage) return false;
        if (BandNumber != other.BandNumber) return false;
        if (!object.Equals(Map, other.Map)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public override int GetHashCode() {
        int hash = 1;
        if (bitShifts_ != null) hash ^= BitShifts.GetHashCode();
        hash ^= averagePerFrequency_.GetHashCode();
        // Zero is skipped here as in WriteTo, so a default value does not change the hash.
        if (BandAverage != 0) hash ^= BandAverage.GetHashCode();
        if (BandNumber != 0) hash ^= BandNumber.GetHashCode();
        if (map_ != null) hash ^= Map.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public void WriteTo(pb::CodedOutputStream output) {
        if (bitShifts_ != null) {
          // Tag 10 is followed by the length and bytes of the nested message.
          output.WriteRawTag(10);
          output.WriteMessage(BitShifts);
        }
        // Writes nothing when the list is empty; otherwise it writes one packed run.
        averagePerFrequency_.WriteTo(output, _repeated_averagePerFrequency_codec);
        if (BandAverage != 0) {
          // Tag 24 is (3 << 3) | 0, a varint field.
          output.WriteRawTag(24);
          output.WriteUInt32(BandAverage);
        }
        if (BandNumber != 0) {
          output.WriteRawTag(32);
          output.WriteUInt32(BandNumber);
        }
        if (map_ != null) {
          // Tag 42 is (5 << 3) | 2, a length-delimited nested message.
          output.WriteRawTag(42);
          output.WriteMessage(Map);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public int CalculateSize() {
        int size = 0;
        if (bitShifts_ != null) {
          // One byte for the tag, since field numbers below 16 encode in a single byte;
          // ComputeMessageSize already includes the length prefix.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(BitShifts);
        }
        size += averagePerFrequency_.CalculateSize(_repeated_averagePerFrequency_codec);
        if (BandAverage != 0) {
          // For example, BandAverage 300 needs 2 varint bytes plus 1 tag byte, giving 3.
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BandAverage);
        }
        if (BandNumber != 0) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BandNumber);
        }
        if (map_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Map);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public void MergeFrom(FactoryMapsProto other) {
        if (other == null) {
          return;
        }
        // Nested messages merge field by field into any existing instance instead of replacing it.
        if (other.bitShifts_ != null) {
          if (bitShifts_ == null) {
            BitShifts = new global::BitShiftsProto();
          }
          BitShifts.MergeFrom(other.BitShifts);
        }
        averagePerFrequency_.Add(other.averagePerFrequency_);
        // A zero in the source never overwrites, so a merge cannot reset BandAverage to 0.
        if (other.BandAverage != 0) {
          BandAverage = other.BandAverage;
        }
        if (other.BandNumber != 0) {
          BandNumber = other.BandNumber;
        }
        if (other.map_ != null) {
          if (map_ == null) {
            Map = new global::CalibrationMapProto();
          }
          Map.MergeFrom(other.Map);
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            case 10: {
              // A repeated tag 10 merges into the instance already read instead of starting over.
              if (bitShifts_ == null) {
                BitShifts = new global::BitShiftsProto();
              }
              input.ReadMessage(BitShifts);
              break;
            }
            // 18 is the packed form and 16 a single unpacked varint; both are accepted, so either
            // encoding reads into the same list.
            case 18:
            case 16: {
              averagePerFrequency_.AddEntriesFrom(input, _repeated_averagePerFrequency_codec);
              break;
            }
            case 24: {
              // A later occurrence of tag 24 overwrites an earlier one, so the last value wins.
              BandAverage = input.ReadUInt32();
              break;
            }
            case 32: {
              BandNumber = input.ReadUInt32();
              break;
            }
            case 42: {
              // Creates the map only on first sight; later tag-42 occurrences merge into it.
              if (map_ == null) {
                Map = new global::CalibrationMapProto();
              }
              input.ReadMessage(Map);
              break;
            }
          }
        }
      }

    }
  }
  #endregion

}

#endregion Designer generated code
