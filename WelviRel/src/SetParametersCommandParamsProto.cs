/*
 * Holds eleven numeric values (nine doubles and two ints) as a Protocol Buffers message, with its
 * descriptor taken from RobotMoverGeneralCommandReflection. WriteTo, CalculateSize and both
 * MergeFrom overloads handle the fields in field-number order and skip any field equal to zero.
 * This keeps the computed size equal to the written bytes and sends a zero value as an absent
 * field. Doubles are compared and hashed by bit pattern, not with ==. Tags the reader does not
 * recognize are kept in _unknownFields and written again after the known fields.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using codec = global::Google.Protobuf.FieldCodec;

public sealed class SetParametersCommandParamsProto : IMessage<SetParametersCommandParamsProto>, System.IEquatable<SetParametersCommandParamsProto>, IDeepCloneable<SetParametersCommandParamsProto>
{
    private static readonly MessageParser<SetParametersCommandParamsProto> _parser = new MessageParser<SetParametersCommandParamsProto>(() => new SetParametersCommandParamsProto());

    /// <summary>
    /// Stays null until an unrecognized tag is read. It is included in Equals, GetHashCode,
    /// CalculateSize and WriteTo.
    /// </summary>
    private UnknownFieldSet _unknownFields;

    /// <summary>
    /// Each field number, shifted left three bits and combined with its wire type, gives the tag
    /// value used in WriteTo and MergeFrom(CodedInputStream).
    /// </summary>
    public const int ShortPitchFieldNumber = 1;
    public const int LongPitchFieldNumber = 2;
    public const int ShortDisplaySensorOffsetFieldNumber = 3;
    public const int LongDisplaySensorOffsetFieldNumber = 4;
    public const int DisplayMaxSizeShortMmFieldNumber = 5;
    public const int DisplayMaxSizeLongMmFieldNumber = 6;
    public const int SensorMaxSizeShortAntFieldNumber = 7;
    public const int SensorMaxSizeLongAntFieldNumber = 8;
    public const int FindingAntThFieldNumber = 9;
    public const int WindowNumberToFindFieldNumber = 10;
    public const int MaxAllowedZMmCalibrationDifferenceFieldNumber = 11;

    [System.Diagnostics.DebuggerNonUserCode]
    public static MessageParser<SetParametersCommandParamsProto> Parser { get { return _parser; } }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MessageDescriptor Descriptor
    {
        // Reading this runs RobotMoverGeneralCommandReflection's static constructor first, then
        // takes the first message type from its descriptor.
        get { return RobotMoverGeneralCommandReflection.Descriptor.MessageTypes[0]; }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    MessageDescriptor IMessage.Descriptor
    {
        get { return Descriptor; }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public SetParametersCommandParamsProto()
    {
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public SetParametersCommandParamsProto(SetParametersCommandParamsProto other) : this()
    {
        ShortPitch = other.ShortPitch;
        LongPitch = other.LongPitch;
        ShortDisplaySensorOffset = other.ShortDisplaySensorOffset;
        LongDisplaySensorOffset = other.LongDisplaySensorOffset;
        DisplayMaxSizeShortMm = other.DisplayMaxSizeShortMm;
        DisplayMaxSizeLongMm = other.DisplayMaxSizeLongMm;
        SensorMaxSizeShortAnt = other.SensorMaxSizeShortAnt;
        SensorMaxSizeLongAnt = other.SensorMaxSizeLongAnt;
        FindingAntTh = other.FindingAntTh;
        WindowNumberToFind = other.WindowNumberToFind;
        MaxAllowedZMmCalibrationDifference = other.MaxAllowedZMmCalibrationDifference;
        // Every property is a value type, so copying them is enough; the unknown-field set is
        // cloned so the two instances do not share it.
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public SetParametersCommandParamsProto Clone()
    {
        return new SetParametersCommandParamsProto(this);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public double ShortPitch { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public double LongPitch { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public double ShortDisplaySensorOffset { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public double LongDisplaySensorOffset { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public double DisplayMaxSizeShortMm { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public double DisplayMaxSizeLongMm { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public double SensorMaxSizeShortAnt { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public double SensorMaxSizeLongAnt { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public int FindingAntTh { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public int WindowNumberToFind { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public double MaxAllowedZMmCalibrationDifference { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other)
    {
        // Any object that is not this type becomes null and is rejected by the null check below.
        return Equals(other as SetParametersCommandParamsProto);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(SetParametersCommandParamsProto other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        // The bitwise comparer treats two NaNs with identical bits as equal and keeps 0.0 and -0.0
        // apart, the reverse of what == does in both cases.
        var comparer = pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer;
        if (!comparer.Equals(ShortPitch, other.ShortPitch)) return false;
        if (!comparer.Equals(LongPitch, other.LongPitch)) return false;
        if (!comparer.Equals(ShortDisplaySensorOffset, other.ShortDisplaySensorOffset)) return false;
        if (!comparer.Equals(LongDisplaySensorOffset, other.LongDisplaySensorOffset)) return false;
        if (!comparer.Equals(DisplayMaxSizeShortMm, other.DisplayMaxSizeShortMm)) return false;
        if (!comparer.Equals(DisplayMaxSizeLongMm, other.DisplayMaxSizeLongMm)) return false;
        if (!comparer.Equals(SensorMaxSizeShortAnt, other.SensorMaxSizeShortAnt)) return false;
        if (!comparer.Equals(SensorMaxSizeLongAnt, other.SensorMaxSizeLongAnt)) return false;
        // The two int fields use plain != because they have no NaN or signed-zero cases.
        if (FindingAntTh != other.FindingAntTh) return false;
        if (WindowNumberToFind != other.WindowNumberToFind) return false;
        if (!comparer.Equals(MaxAllowedZMmCalibrationDifference, other.MaxAllowedZMmCalibrationDifference)) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode()
    {
        // Uses the same bitwise comparer as Equals, so two messages that compare equal also hash
        // equal.
        var comparer = pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer;
        int hash = 1;
        // Zero fields are skipped and add nothing to the XOR. Because -0.0 == 0D is true, a
        // negative zero is skipped too.
        if (ShortPitch != 0D) hash ^= comparer.GetHashCode(ShortPitch);
        if (LongPitch != 0D) hash ^= comparer.GetHashCode(LongPitch);
        if (ShortDisplaySensorOffset != 0D) hash ^= comparer.GetHashCode(ShortDisplaySensorOffset);
        if (LongDisplaySensorOffset != 0D) hash ^= comparer.GetHashCode(LongDisplaySensorOffset);
        if (DisplayMaxSizeShortMm != 0D) hash ^= comparer.GetHashCode(DisplayMaxSizeShortMm);
        if (DisplayMaxSizeLongMm != 0D) hash ^= comparer.GetHashCode(DisplayMaxSizeLongMm);
        if (SensorMaxSizeShortAnt != 0D) hash ^= comparer.GetHashCode(SensorMaxSizeShortAnt);
        if (SensorMaxSizeLongAnt != 0D) hash ^= comparer.GetHashCode(SensorMaxSizeLongAnt);
        if (FindingAntTh != 0) hash ^= FindingAntTh.GetHashCode();
        if (WindowNumberToFind != 0) hash ^= WindowNumberToFind.GetHashCode();
        if (MaxAllowedZMmCalibrationDifference != 0D) hash ^= comparer.GetHashCode(MaxAllowedZMmCalibrationDifference);
        if (_unknownFields != null)
        {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public override string ToString()
    {
        return JsonFormatter.ToDiagnosticString(this);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
        // Doubles use wire type 1 (fixed 64-bit). So 9 = 1<<3|1, 17 = 2<<3|1, and so on up to 89 =
        // 11<<3|1 for field 11.
        if (ShortPitch != 0D)
        {
            // A NaN passes the != 0D test and is written; only values numerically equal to zero
            // are left out.
            output.WriteRawTag(9);
            output.WriteDouble(ShortPitch);
        }
        if (LongPitch != 0D)
        {
            output.WriteRawTag(17);
            output.WriteDouble(LongPitch);
        }
        if (ShortDisplaySensorOffset != 0D)
        {
            output.WriteRawTag(25);
            output.WriteDouble(ShortDisplaySensorOffset);
        }
        if (LongDisplaySensorOffset != 0D)
        {
            output.WriteRawTag(33);
            output.WriteDouble(LongDisplaySensorOffset);
        }
        if (DisplayMaxSizeShortMm != 0D)
        {
            output.WriteRawTag(41);
            output.WriteDouble(DisplayMaxSizeShortMm);
        }
        if (DisplayMaxSizeLongMm != 0D)
        {
            output.WriteRawTag(49);
            output.WriteDouble(DisplayMaxSizeLongMm);
        }
        if (SensorMaxSizeShortAnt != 0D)
        {
            output.WriteRawTag(57);
            output.WriteDouble(SensorMaxSizeShortAnt);
        }
        if (SensorMaxSizeLongAnt != 0D)
        {
            output.WriteRawTag(65);
            output.WriteDouble(SensorMaxSizeLongAnt);
        }
        if (FindingAntTh != 0)
        {
            // The two int fields use wire type 0 (varint): 72 = 9<<3 and 80 = 10<<3.
            output.WriteRawTag(72);
            output.WriteInt32(FindingAntTh);
        }
        if (WindowNumberToFind != 0)
        {
            output.WriteRawTag(80);
            output.WriteInt32(WindowNumberToFind);
        }
        // Field 11 is written after the two ints to keep the output in field-number order.
        if (MaxAllowedZMmCalibrationDifference != 0D)
        {
            output.WriteRawTag(89);
            output.WriteDouble(MaxAllowedZMmCalibrationDifference);
        }
        if (_unknownFields != null)
        {
            // Unknown fields go last, after every known field, in the order they were read.
            _unknownFields.WriteTo(output);
        }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize()
    {
        int size = 0;
        // Each non-zero double costs one tag byte plus eight data bytes, whatever its value. For
        // example, all nine doubles set gives 81 bytes, and FindingAntTh=5 with
        // WindowNumberToFind=5 adds 2+2, for 85.
        if (ShortPitch != 0D) size += 1 + 8;
        if (LongPitch != 0D) size += 1 + 8;
        if (ShortDisplaySensorOffset != 0D) size += 1 + 8;
        if (LongDisplaySensorOffset != 0D) size += 1 + 8;
        if (DisplayMaxSizeShortMm != 0D) size += 1 + 8;
        if (DisplayMaxSizeLongMm != 0D) size += 1 + 8;
        if (SensorMaxSizeShortAnt != 0D) size += 1 + 8;
        if (SensorMaxSizeLongAnt != 0D) size += 1 + 8;
        if (FindingAntTh != 0)
        {
            // The varint size depends on the value: 1 to 127 fits in one byte, 128 needs two, and
            // any negative int takes ten.
            size += 1 + CodedOutputStream.ComputeInt32Size(FindingAntTh);
        }
        if (WindowNumberToFind != 0)
        {
            size += 1 + CodedOutputStream.ComputeInt32Size(WindowNumberToFind);
        }
        if (MaxAllowedZMmCalibrationDifference != 0D) size += 1 + 8;
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(SetParametersCommandParamsProto other)
    {
        if (other == null)
        {
            // A null source leaves this instance unchanged.
            return;
        }
        // Only non-zero source values overwrite, so merging cannot clear a field that is already
        // set here.
        if (other.ShortPitch != 0D) ShortPitch = other.ShortPitch;
        if (other.LongPitch != 0D) LongPitch = other.LongPitch;
        if (other.ShortDisplaySensorOffset != 0D) ShortDisplaySensorOffset = other.ShortDisplaySensorOffset;
        if (other.LongDisplaySensorOffset != 0D) LongDisplaySensorOffset = other.LongDisplaySensorOffset;
        if (other.DisplayMaxSizeShortMm != 0D) DisplayMaxSizeShortMm = other.DisplayMaxSizeShortMm;
        if (other.DisplayMaxSizeLongMm != 0D) DisplayMaxSizeLongMm = other.DisplayMaxSizeLongMm;
        if (other.SensorMaxSizeShortAnt != 0D) SensorMaxSizeShortAnt = other.SensorMaxSizeShortAnt;
        if (other.SensorMaxSizeLongAnt != 0D) SensorMaxSizeLongAnt = other.SensorMaxSizeLongAnt;
        if (other.FindingAntTh != 0) FindingAntTh = other.FindingAntTh;
        if (other.WindowNumberToFind != 0) WindowNumberToFind = other.WindowNumberToFind;
        if (other.MaxAllowedZMmCalibrationDifference != 0D) MaxAllowedZMmCalibrationDifference = other.MaxAllowedZMmCalibrationDifference;
        // Unknown fields from both messages are combined, not replaced.
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
        uint tag;
        // The loop ends when ReadTag returns 0 at the end of the input. A repeated tag overwrites
        // the earlier value.
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Each case must equal the tag WriteTo emits. For example, field 1 sent as a
                // varint arrives as tag 8, not 9, so it goes to the default branch and ShortPitch
                // is left as it was.
                case 9:
                    ShortPitch = input.ReadDouble();
                    break;
                case 17:
                    LongPitch = input.ReadDouble();
                    break;
                case 25:
                    ShortDisplaySensorOffset = input.ReadDouble();
                    break;
                case 33:
                    LongDisplaySensorOffset = input.ReadDouble();
                    break;
                case 41:
                    DisplayMaxSizeShortMm = input.ReadDouble();
                    break;
                case 49:
                    DisplayMaxSizeLongMm = input.ReadDouble();
                    break;
                case 57:
                    SensorMaxSizeShortAnt = input.ReadDouble();
                    break;
                case 65:
                    SensorMaxSizeLongAnt = input.ReadDouble();
                    break;
                case 72:
                    FindingAntTh = input.ReadInt32();
                    break;
                case 80:
                    WindowNumberToFind = input.ReadInt32();
                    break;
                case 89:
                    MaxAllowedZMmCalibrationDifference = input.ReadDouble();
                    break;
                default:
                    // The unrecognized field is stored so that it survives a later WriteTo.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
            }
        }
    }
}
