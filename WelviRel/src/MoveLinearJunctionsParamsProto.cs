/*
 * Holds a linear move between two points as a Protocol Buffers message, with field numbers 1 to 9.
 * For each point it stores two int32 values and a double z value, followed by a velocity, a
 * dump-data flag and a file name. Setters store the values, and WriteTo writes them in
 * field-number order, while CalculateSize predicts the byte count WriteTo produces for the same
 * state. MergeFrom reads a stream back into the same properties, starting from the empty instance
 * Parser creates. Default values (0, false, empty string) are skipped when writing, hashing and
 * merging, and unrecognized tags are kept in _unknownFields and re-emitted at the end.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

public sealed class MoveLinearJunctionsParamsProto : pb::IMessage<MoveLinearJunctionsParamsProto> {
  /// <summary>
  /// Stays null until an unrecognized field is read, and keeps such fields so that they survive a
  /// read-then-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MoveLinearJunctionsParamsProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Takes entry 3 of the RobotMoverMovementCommandReflection descriptor's message types, which
    // ties this class to the message at that position.
    get { return global::RobotMoverMovementCommandReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MoveLinearJunctionsParamsProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MoveLinearJunctionsParamsProto(MoveLinearJunctionsParamsProto other) : this() {
    short1Ant_ = other.short1Ant_;
    long1Ant_ = other.long1Ant_;
    z1Mm_ = other.z1Mm_;
    short2Ant_ = other.short2Ant_;
    long2Ant_ = other.long2Ant_;
    z2Mm_ = other.z2Mm_;
    velocity_ = other.velocity_;
    isDumpDataEnabled_ = other.isDumpDataEnabled_;
    fileName_ = other.fileName_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MoveLinearJunctionsParamsProto Clone() {
    return new MoveLinearJunctionsParamsProto(this);
  }

  /// <summary>Field number for the "short1_ant" field.</summary>
  public const int Short1AntFieldNumber = 1;
  /// <summary>
  /// Defaults to 0, and WriteTo omits 0, so after a round trip a zero cannot be told from an unset
  /// value.
  /// </summary>
  private int short1Ant_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Short1Ant {
    get { return short1Ant_; }
    set {
      short1Ant_ = value;
    }
  }

  /// <summary>Field number for the "long1_ant" field.</summary>
  public const int Long1AntFieldNumber = 2;
  private int long1Ant_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Long1Ant {
    get { return long1Ant_; }
    set {
      long1Ant_ = value;
    }
  }

  /// <summary>Field number for the "z1_mm" field.</summary>
  public const int Z1MmFieldNumber = 3;
  private double z1Mm_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double Z1Mm {
    get { return z1Mm_; }
    set {
      z1Mm_ = value;
    }
  }

  /// <summary>Field number for the "short2_ant" field.</summary>
  public const int Short2AntFieldNumber = 4;
  private int short2Ant_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Short2Ant {
    get { return short2Ant_; }
    set {
      short2Ant_ = value;
    }
  }

  /// <summary>Field number for the "long2_ant" field.</summary>
  public const int Long2AntFieldNumber = 5;
  private int long2Ant_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Long2Ant {
    get { return long2Ant_; }
    set {
      long2Ant_ = value;
    }
  }

  /// <summary>Field number for the "z2_mm" field.</summary>
  public const int Z2MmFieldNumber = 6;
  private double z2Mm_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double Z2Mm {
    get { return z2Mm_; }
    set {
      z2Mm_ = value;
    }
  }

  /// <summary>Field number for the "velocity" field.</summary>
  public const int VelocityFieldNumber = 7;
  private uint velocity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint Velocity {
    get { return velocity_; }
    set {
      velocity_ = value;
    }
  }

  /// <summary>Field number for the "is_dump_data_enabled" field.</summary>
  public const int IsDumpDataEnabledFieldNumber = 8;
  private bool isDumpDataEnabled_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsDumpDataEnabled {
    get { return isDumpDataEnabled_; }
    set {
      isDumpDataEnabled_ = value;
    }
  }

  /// <summary>Field number for the "file_name" field.</summary>
  public const int FileNameFieldNumber = 9;
  private string fileName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string FileName {
    get { return fileName_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, which keeps fileName_ non-null for the
      // Length checks in the other methods.
      fileName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as cast turns null or any other type into null, which the typed overload rejects.
    return Equals(other as MoveLinearJunctionsParamsProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(MoveLinearJunctionsParamsProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Short1Ant != other.Short1Ant) return false;
    if (Long1Ant != other.Long1Ant) return false;
    // Compares the bit patterns of the doubles: two NaN values with the same bits are equal, while
    // 0.0 and -0.0 are not.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Z1Mm, other.Z1Mm)) return false;
    if (Short2Ant != other.Short2Ant) return false;
    if (Long2Ant != other.Long2Ant) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Z2Mm, other.Z2Mm)) return false;
    if (Velocity != other.Velocity) return false;
    if (IsDumpDataEnabled != other.IsDumpDataEnabled) return false;
    if (FileName != other.FileName) return false;
    // object.Equals treats two null sets as equal, so instances without unknown fields compare by
    // their known fields alone.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Each non-default field XORs in its hash, and XOR ignores order, so Short1Ant 3 with
    // Short2Ant 7 hashes the same as 7 with 3; Equals still tells the two apart.
    if (Short1Ant != 0) hash ^= Short1Ant.GetHashCode();
    if (Long1Ant != 0) hash ^= Long1Ant.GetHashCode();
    if (Z1Mm != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Z1Mm);
    if (Short2Ant != 0) hash ^= Short2Ant.GetHashCode();
    if (Long2Ant != 0) hash ^= Long2Ant.GetHashCode();
    if (Z2Mm != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Z2Mm);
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
    // Each tag is the field number shifted left three bits, OR'd with the wire type: 8 is field 1
    // as a varint, 25 is field 3 as 64-bit (24 + 1), and 74 is field 9 length-delimited (72 + 2).
    if (Short1Ant != 0) {
      output.WriteRawTag(8);
      // WriteInt32 writes a negative value as a sign-extended ten-byte varint, so -1 costs 11
      // bytes with its tag.
      output.WriteInt32(Short1Ant);
    }
    if (Long1Ant != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Long1Ant);
    }
    // -0.0 == 0D holds, so a negative zero is skipped here and reads back as positive zero.
    if (Z1Mm != 0D) {
      output.WriteRawTag(25);
      output.WriteDouble(Z1Mm);
    }
    if (Short2Ant != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Short2Ant);
    }
    if (Long2Ant != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Long2Ant);
    }
    if (Z2Mm != 0D) {
      output.WriteRawTag(49);
      output.WriteDouble(Z2Mm);
    }
    if (Velocity != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(Velocity);
    }
    if (IsDumpDataEnabled != false) {
      output.WriteRawTag(64);
      output.WriteBool(IsDumpDataEnabled);
    }
    if (FileName.Length != 0) {
      output.WriteRawTag(74);
      output.WriteString(FileName);
    }
    // Unknown fields always follow the known ones, so their original position in the input is not
    // kept.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Short1Ant != 0) {
      // ComputeInt32Size matches WriteInt32: 1 byte for 0 to 127, 2 for 128 to 16383, and 10 for
      // any negative value; e.g. Short1Ant 200 adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Short1Ant);
    }
    if (Long1Ant != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Long1Ant);
    }
    if (Z1Mm != 0D) {
      // A double always takes a fixed 8 bytes, plus 1 byte for the tag.
      size += 1 + 8;
    }
    if (Short2Ant != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Short2Ant);
    }
    if (Long2Ant != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Long2Ant);
    }
    if (Z2Mm != 0D) {
      size += 1 + 8;
    }
    if (Velocity != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Velocity);
    }
    if (IsDumpDataEnabled != false) {
      size += 1 + 1;
    }
    if (FileName.Length != 0) {
      // Counts the length prefix plus the UTF-8 bytes, so a non-ASCII file name counts more bytes
      // than characters.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FileName);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MoveLinearJunctionsParamsProto other) {
    // A null source is ignored rather than throwing.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so merging Short1Ant 0 onto 12 keeps 12, and merging can
    // never reset a field to 0.
    if (other.Short1Ant != 0) {
      Short1Ant = other.Short1Ant;
    }
    if (other.Long1Ant != 0) {
      Long1Ant = other.Long1Ant;
    }
    if (other.Z1Mm != 0D) {
      Z1Mm = other.Z1Mm;
    }
    if (other.Short2Ant != 0) {
      Short2Ant = other.Short2Ant;
    }
    if (other.Long2Ant != 0) {
      Long2Ant = other.Long2Ant;
    }
    if (other.Z2Mm != 0D) {
      Z2Mm = other.Z2Mm;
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
    // Reads tags until ReadTag returns 0 at end of input; a repeated tag reassigns its property,
    // so the last occurrence wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Reached for unknown field numbers and for numbers 1 to 9 that arrive with a wire type
          // other than the one cased below; the field is stored, not dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // ReadInt32 reads the ten-byte form written for a negative value back as the same
          // negative number.
          Short1Ant = input.ReadInt32();
          break;
        }
        case 16: {
          Long1Ant = input.ReadInt32();
          break;
        }
        case 25: {
          Z1Mm = input.ReadDouble();
          break;
        }
        case 32: {
          Short2Ant = input.ReadInt32();
          break;
        }
        case 40: {
          Long2Ant = input.ReadInt32();
          break;
        }
        case 49: {
          Z2Mm = input.ReadDouble();
          break;
        }
        case 56: {
          Velocity = input.ReadUInt32();
          break;
        }
        case 64: {
          IsDumpDataEnabled = input.ReadBool();
          break;
        }
        case 74: {
          FileName = input.ReadString();
          break;
        }
      }
    }
  }

  /// <summary>
  /// The static readonly parser is the one instance every caller shares, and its factory builds a
  /// fresh empty message for each parse, which MergeFrom then fills.
  /// </summary>
  private static readonly pb::MessageParser<MoveLinearJunctionsParamsProto> _parser = new pb::MessageParser<MoveLinearJunctionsParamsProto>(() => new MoveLinearJunctionsParamsProto());
}
