/*
 * Carries three boolean flags and two unsigned integers as a protobuf message and converts them to
 * and from the binary wire format. WriteTo and CalculateSize emit each field only when it is true
 * or non-zero, in field-number order. The stream form of MergeFrom reads the fields back by tag
 * and sets aside any unrecognised tag in _unknownFields for later output. Equality, hashing and
 * merging all treat false and 0 the same way the writer does: as values that are not sent.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
public sealed class TopologyDefsProto : pb::IMessage<TopologyDefsProto>
{
    public bool InvertLongAntsPos
    {
        get { return invertLongAntsPos_; }
        set
        {
            invertLongAntsPos_ = value;
        }
    }

    public bool InvertShortAntsPos
    {
        get { return invertShortAntsPos_; }
        set
        {
            invertShortAntsPos_ = value;
        }
    }

    public bool IsRotateToPortrait
    {
        get { return isRotateToPortrait_; }
        set
        {
            isRotateToPortrait_ = value;
        }
    }

    public uint PhysicalMaxLongLCD
    {
        get { return physicalMaxLongLCD_; }
        set
        {
            physicalMaxLongLCD_ = value;
        }
    }

    public uint PhysicalMaxShortLCD
    {
        get { return physicalMaxShortLCD_; }
        set
        {
            physicalMaxShortLCD_ = value;
        }
    }

    public override bool Equals(object other)
    {
        return Equals(other as TopologyDefsProto);
    }

    /// <summary>
    /// A reference to the same instance short-circuits to true and null to false. Otherwise every
    /// field is compared directly, then the unknown field sets, with two null sets counting as
    /// equal.
    /// </summary>
    public bool Equals(TopologyDefsProto other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        if (InvertLongAntsPos != other.InvertLongAntsPos) return false;
        if (InvertShortAntsPos != other.InvertShortAntsPos) return false;
        if (IsRotateToPortrait != other.IsRotateToPortrait) return false;
        if (PhysicalMaxLongLCD != other.PhysicalMaxLongLCD) return false;
        if (PhysicalMaxShortLCD != other.PhysicalMaxShortLCD) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode()
    {
        int hash = 1;
        // bool.GetHashCode is 1 for true, so each set flag XORs in 1. Starting from 1,
        // InvertLongAntsPos alone gives 0, and adding InvertShortAntsPos brings it back to 1, the
        // same as no flags; Equals still tells such messages apart.
        if (InvertLongAntsPos != false) hash ^= InvertLongAntsPos.GetHashCode();
        if (InvertShortAntsPos != false) hash ^= InvertShortAntsPos.GetHashCode();
        if (IsRotateToPortrait != false) hash ^= IsRotateToPortrait.GetHashCode();
        if (PhysicalMaxLongLCD != 0) hash ^= PhysicalMaxLongLCD.GetHashCode();
        if (PhysicalMaxShortLCD != 0) hash ^= PhysicalMaxShortLCD.GetHashCode();
        if (_unknownFields != null)
        {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    public override string ToString()
    {
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
        if (InvertLongAntsPos != false)
        {
            // Tags 8, 16, 24, 32 and 40 are fields 1 to 5 with wire type 0 (varint), each being
            // the field number shifted left by 3.
            output.WriteRawTag(8);
            output.WriteBool(InvertLongAntsPos);
        }
        if (InvertShortAntsPos != false)
        {
            output.WriteRawTag(16);
            output.WriteBool(InvertShortAntsPos);
        }
        if (IsRotateToPortrait != false)
        {
            output.WriteRawTag(24);
            output.WriteBool(IsRotateToPortrait);
        }
        if (PhysicalMaxLongLCD != 0)
        {
            output.WriteRawTag(32);
            output.WriteUInt32(PhysicalMaxLongLCD);
        }
        if (PhysicalMaxShortLCD != 0)
        {
            output.WriteRawTag(40);
            output.WriteUInt32(PhysicalMaxShortLCD);
        }
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(output);
        }
    }

    public int CalculateSize()
    {
        int size = 0;
        if (InvertLongAntsPos != false)
        {
            // A true bool encodes as the one-byte tag plus a single varint byte, 2 bytes in all.
            size += 1 + 1;
        }
        if (InvertShortAntsPos != false)
        {
            size += 1 + 1;
        }
        if (IsRotateToPortrait != false)
        {
            size += 1 + 1;
        }
        if (PhysicalMaxLongLCD != 0)
        {
            // A uint varint takes 1 to 5 bytes. A value of 100 gives 1 + 1 = 2; 1080, being at
            // least 128 but under 16384, gives 1 + 2 = 3; uint.MaxValue gives 1 + 5 = 6.
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PhysicalMaxLongLCD);
        }
        if (PhysicalMaxShortLCD != 0)
        {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PhysicalMaxShortLCD);
        }
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    public void MergeFrom(TopologyDefsProto other)
    {
        if (other == null)
        {
            return;
        }
        // Only true and non-zero values are copied. A merge can therefore set a flag but never
        // clear one back to false, and a 0 in other keeps the current unsigned value.
        if (other.InvertLongAntsPos != false)
        {
            InvertLongAntsPos = other.InvertLongAntsPos;
        }
        if (other.InvertShortAntsPos != false)
        {
            InvertShortAntsPos = other.InvertShortAntsPos;
        }
        if (other.IsRotateToPortrait != false)
        {
            IsRotateToPortrait = other.IsRotateToPortrait;
        }
        if (other.PhysicalMaxLongLCD != 0)
        {
            PhysicalMaxLongLCD = other.PhysicalMaxLongLCD;
        }
        if (other.PhysicalMaxShortLCD != 0)
        {
            PhysicalMaxShortLCD = other.PhysicalMaxShortLCD;
        }
        // Unknown fields from other are combined with this message's set rather than replacing it.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        uint tag;
        // The loop ends when ReadTag returns 0 at the end of the input; a repeated tag overwrites
        // the earlier value, so the last one wins.
        while ((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                default:
                    // Tags outside the five known ones are preserved here so WriteTo can emit them
                    // again.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 8:
                    {
                        // ReadBool treats any non-zero varint as true.
                        InvertLongAntsPos = input.ReadBool();
                        break;
                    }
                case 16:
                    {
                        InvertShortAntsPos = input.ReadBool();
                        break;
                    }
                case 24:
                    {
                        IsRotateToPortrait = input.ReadBool();
                        break;
                    }
                case 32:
                    {
                        PhysicalMaxLongLCD = input.ReadUInt32();
                        break;
                    }
                case 40:
                    {
                        PhysicalMaxShortLCD = input.ReadUInt32();
                        break;
                    }
            }
        }
    }

    #region Static properties
    public static pb::MessageParser<TopologyDefsProto> Parser
    {
        get { return _parser; }
    }

    public static pbr::MessageDescriptor Descriptor
    {
        get { return global::TopologyDefsReflection.Descriptor.MessageTypes[0]; }
    }
    #endregion

    #region Instance properties
    pbr::MessageDescriptor pb::IMessage.Descriptor
    {
        get { return Descriptor; }
    }
    #endregion

    #region Constructors
    public TopologyDefsProto()
    {
    }

    public TopologyDefsProto(TopologyDefsProto other) : this()
    {
        // All five fields are value types, so plain assignment copies them; only the unknown field
        // set is cloned.
        invertLongAntsPos_ = other.invertLongAntsPos_;
        invertShortAntsPos_ = other.invertShortAntsPos_;
        isRotateToPortrait_ = other.isRotateToPortrait_;
        physicalMaxLongLCD_ = other.physicalMaxLongLCD_;
        physicalMaxShortLCD_ = other.physicalMaxShortLCD_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public TopologyDefsProto Clone()
    {
        return new TopologyDefsProto(this);
    }

    /// <summary>
    /// One parser serves the type, and each parse fills a fresh instance from the factory lambda.
    /// </summary>
    private static readonly pb::MessageParser<TopologyDefsProto> _parser = new pb::MessageParser<TopologyDefsProto>(() => new TopologyDefsProto());
    private pb::UnknownFieldSet _unknownFields;

    public const int InvertLongAntsPosFieldNumber = 1;
    private bool invertLongAntsPos_;

    public const int InvertShortAntsPosFieldNumber = 2;
    private bool invertShortAntsPos_;

    public const int IsRotateToPortraitFieldNumber = 3;
    private bool isRotateToPortrait_;

    public const int PhysicalMaxLongLCDFieldNumber = 4;
    private uint physicalMaxLongLCD_;

    public const int PhysicalMaxShortLCDFieldNumber = 5;
    private uint physicalMaxShortLCD_;

    #endregion
}
