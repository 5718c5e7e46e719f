/*
 * Holds a message of two integers, X and Y, and converts it to and from the Protocol Buffers
 * binary format. WriteTo and CalculateSize apply the same rule for which fields to emit, so the
 * reported size matches the bytes written. Both skip any field whose value is zero.
 * MergeFrom(CodedInputStream) reverses WriteTo. It matches each tag to a property and keeps tags
 * it does not recognize in _unknownFields, so they are written back out.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;

public sealed class ReportPositionProto : IMessage<ReportPositionProto>, System.IEquatable<ReportPositionProto>, IDeepCloneable<ReportPositionProto>
{
    /// <summary>
    /// One shared parser for the type; its factory gives it a new empty instance to merge the
    /// incoming bytes into.
    /// </summary>
    private static readonly MessageParser<ReportPositionProto> _parser = new MessageParser<ReportPositionProto>(() => new ReportPositionProto());

    /// <summary>
    /// Holds the values of fields read under tags this class does not handle. It stays null until
    /// the first such field arrives, and it takes part in equality, hashing, sizing and writing.
    /// </summary>
    private UnknownFieldSet _unknownFields;

    public const int XFieldNumber = 1;
    public const int YFieldNumber = 2;

    [System.Diagnostics.DebuggerNonUserCode]
    public static MessageParser<ReportPositionProto> Parser { get { return _parser; } }

    [System.Diagnostics.DebuggerNonUserCode]
    public static MessageDescriptor Descriptor
    {
        // Index 0 means this message is the first message type in ReportPositionReflection's file
        // descriptor.
        get { return ReportPositionReflection.Descriptor.MessageTypes[0]; }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    MessageDescriptor IMessage.Descriptor
    {
        get { return Descriptor; }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public ReportPositionProto()
    {
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public ReportPositionProto(ReportPositionProto other) : this()
    {
        X = other.X;
        Y = other.Y;
        // X and Y are ints and copy by value; the unknown-field set is cloned so the copy does not
        // share it with the source.
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public ReportPositionProto Clone()
    {
        return new ReportPositionProto(this);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public int X { get; set; }
    [System.Diagnostics.DebuggerNonUserCode]
    public int Y { get; set; }

    [System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other)
    {
        // The as cast yields null for any other type, which the typed overload rejects by
        // returning false.
        return Equals(other as ReportPositionProto);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(ReportPositionProto other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        if (X != other.X) return false;
        if (Y != other.Y) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode()
    {
        // Starts at 1 and XORs in each non-zero field. For example, X=5 and Y=5 give 1^5=4, then
        // 4^5=1, the same hash as an all-zero message.
        int hash = 1;
        if (X != 0) hash ^= X.GetHashCode();
        if (Y != 0) hash ^= Y.GetHashCode();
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
        // A zero X is not written. A reader that never sees tag 8 leaves X at its default 0, so
        // the value still round-trips.
        if (X != 0)
        {
            // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint); tag 16 is
            // field 2 built the same way.
            output.WriteRawTag(8);
            output.WriteInt32(X);
        }
        if (Y != 0)
        {
            output.WriteRawTag(16);
            output.WriteInt32(Y);
        }
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(output);
        }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize()
    {
        int size = 0;
        if (X != 0)
        {
            // One tag byte plus the varint length. For example, X=300 costs 1+2=3 bytes, while a
            // negative int is sign-extended to ten bytes, so X=-1 costs 11.
            size += 1 + CodedOutputStream.ComputeInt32Size(X);
        }
        if (Y != 0)
        {
            size += 1 + CodedOutputStream.ComputeInt32Size(Y);
        }
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(ReportPositionProto other)
    {
        if (other == null)
        {
            return;
        }
        // Only non-zero values overwrite, so merging can never set X or Y back to zero.
        if (other.X != 0)
        {
            X = other.X;
        }
        if (other.Y != 0)
        {
            Y = other.Y;
        }
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop. A tag seen twice
        // overwrites the earlier value, so the last one wins.
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8:
                    X = input.ReadInt32();
                    break;
                case 16:
                    Y = input.ReadInt32();
                    break;
                default:
                    // The tag and value are stored rather than dropped, so WriteTo emits them
                    // again after X and Y.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
            }
        }
    }
}
