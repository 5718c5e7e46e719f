/*
 * Holds the parameters of one absolute move as a Protocol Buffers message and converts it to and
 * from the binary wire format. The parameters are two text-valued positions, a numeric z value, a
 * velocity, a dump-data flag and a file name. Property setters store the values, and WriteTo and
 * CalculateSize read them back field by field in the same tag order. The stream form of MergeFrom
 * reads them in again, starting from the empty instance that Parser supplies. A field left at its
 * default (empty string, 0 or false) is never written, so after a round trip it cannot be told
 * from an unset one, and tags the reader does not know are kept in _unknownFields and written back
 * out after the known fields.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

public sealed class MoveAbsoluteMmParamsProto : pb::IMessage<MoveAbsoluteMmParamsProto> {
  /// <summary>
  /// Holds fields read from input whose tag matches no case in MergeFrom; stays null until the
  /// first such field arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MoveAbsoluteMmParamsProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Takes entry 2 of the message types in the RobotMoverMovementCommandReflection file
    // descriptor, which ties this class to the message at that index.
    get { return global::RobotMoverMovementCommandReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MoveAbsoluteMmParamsProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MoveAbsoluteMmParamsProto(MoveAbsoluteMmParamsProto other) : this() {
    shortMm_ = other.shortMm_;
    longMm_ = other.longMm_;
    zMm_ = other.zMm_;
    velocity_ = other.velocity_;
    isDumpDataEnabled_ = other.isDumpDataEnabled_;
    fileName_ = other.fileName_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MoveAbsoluteMmParamsProto Clone() {
    return new MoveAbsoluteMmParamsProto(this);
  }

  /// <summary>Field number for the "short_mm" field.</summary>
  public const int ShortMmFieldNumber = 1;
  /// <summary>
  /// Starts as empty rather than null, and the setter rejects null, so the Length checks in the
  /// other methods never meet a null reference.
  /// </summary>
  private string shortMm_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ShortMm {
    get { return shortMm_; }
    set {
      // CheckNotNull throws ArgumentNullException for null, so assigning null fails instead of
      // clearing the field; assign "" to clear it.
      shortMm_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "long_mm" field.</summary>
  public const int LongMmFieldNumber = 2;
  private string longMm_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string LongMm {
    get { return longMm_; }
    set {
      longMm_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "z_mm" field.</summary>
  public const int ZMmFieldNumber = 5;
  private double zMm_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double ZMm {
    get { return zMm_; }
    set {
      zMm_ = value;
    }
  }

  /// <summary>Field number for the "velocity" field.</summary>
  public const int VelocityFieldNumber = 6;
  private uint velocity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint Velocity {
    get { return velocity_; }
    set {
      velocity_ = value;
    }
  }

  /// <summary>Field number for the "is_dump_data_enabled" field.</summary>
  public const int IsDumpDataEnabledFieldNumber = 7;
  private bool isDumpDataEnabled_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsDumpDataEnabled {
    get { return isDumpDataEnabled_; }
    set {
      isDumpDataEnabled_ = value;
    }
  }

  /// <summary>Field number for the "file_name" field.</summary>
  public const int FileNameFieldNumber = 8;
  private string fileName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string FileName {
    get { return fileName_; }
    set {
      fileName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as cast turns null or any other type into null, which the typed overload answers with
    // false.
    return Equals(other as MoveAbsoluteMmParamsProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(MoveAbsoluteMmParamsProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ShortMm != other.ShortMm) return false;
    if (LongMm != other.LongMm) return false;
    // Compares the bit patterns of the doubles, so NaN equals NaN but 0.0 and -0.0 differ, unlike
    // the == used for the other fields.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ZMm, other.ZMm)) return false;
    if (Velocity != other.Velocity) return false;
    if (IsDumpDataEnabled != other.IsDumpDataEnabled) return false;
    if (FileName != other.FileName) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Default-valued fields add nothing, so an instance with every field at default and no unknown
    // fields hashes to 1.
    if (ShortMm.Length != 0) hash ^= ShortMm.GetHashCode();
    if (LongMm.Length != 0) hash ^= LongMm.GetHashCode();
    if (ZMm != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ZMm);
    if (Velocity != 0) hash ^= Velocity.GetHashCode();
    if (IsDumpDataEnabled != false) hash ^= IsDumpDataEnabled.GetHashCode();
    if (FileName.Length != 0) hash ^= FileName.GetHashCode();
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
    // Each raw tag is the field number shifted left three bits plus the wire type: 10 is field 1
    // with type 2 (length-delimited), 41 is field 5 with type 1 (64-bit), and 48 is field 6 with
    // type 0 (varint).
    if (ShortMm.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(ShortMm);
    }
    if (LongMm.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(LongMm);
    }
    // -0.0 == 0D holds, so a negative zero is not written and reads back as 0.
    if (ZMm != 0D) {
      output.WriteRawTag(41);
      output.WriteDouble(ZMm);
    }
    if (Velocity != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(Velocity);
    }
    if (IsDumpDataEnabled != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsDumpDataEnabled);
    }
    if (FileName.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(FileName);
    }
    // Unknown fields are written after the known ones, whatever their position in the input was.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ShortMm.Length != 0) {
      // Adds one byte for the tag, because every tag here is below 128, plus the length prefix and
      // UTF-8 bytes; e.g. "12.5" gives 1 + (1 + 4) = 6.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ShortMm);
    }
    if (LongMm.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LongMm);
    }
    if (ZMm != 0D) {
      // A double always takes 8 bytes on the wire, whatever its value.
      size += 1 + 8;
    }
    if (Velocity != 0) {
      // A varint of 300 takes two bytes, so Velocity 300 adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Velocity);
    }
    if (IsDumpDataEnabled != false) {
      size += 1 + 1;
    }
    if (FileName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FileName);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MoveAbsoluteMmParamsProto other) {
    if (other == null) {
      return;
    }
    // Only non-default values in other overwrite this instance, so an empty or zero field in other
    // never clears a value set here; e.g. merging Velocity 0 into Velocity 5 leaves 5.
    if (other.ShortMm.Length != 0) {
      ShortMm = other.ShortMm;
    }
    if (other.LongMm.Length != 0) {
      LongMm = other.LongMm;
    }
    if (other.ZMm != 0D) {
      ZMm = other.ZMm;
    }
    if (other.Velocity != 0) {
      Velocity = other.Velocity;
    }
    if (other.IsDumpDataEnabled != false) {
      IsDumpDataEnabled = other.IsDumpDataEnabled;
    }
    if (other.FileName.Length != 0) {
      FileName = other.FileName;
    }
    // Unknown fields from both instances are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop; a tag seen twice is assigned twice,
    // so the later value wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag matching no case lands here, including a known field number sent with a
          // different wire type, and that field is stored rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          ShortMm = input.ReadString();
          break;
        }
        case 18: {
          LongMm = input.ReadString();
          break;
        }
        case 41: {
          ZMm = input.ReadDouble();
          break;
        }
        case 48: {
          Velocity = input.ReadUInt32();
          break;
        }
        case 56: {
          IsDumpDataEnabled = input.ReadBool();
          break;
        }
        case 66: {
          FileName = input.ReadString();
          break;
        }
      }
    }
  }

  /// <summary>
  /// The factory hands the parser an empty instance for each parse, which
  /// MergeFrom(CodedInputStream) then fills.
  /// </summary>
  private static readonly pb::MessageParser<MoveAbsoluteMmParamsProto> _parser = new pb::MessageParser<MoveAbsoluteMmParamsProto>(() => new MoveAbsoluteMmParamsProto());
}
