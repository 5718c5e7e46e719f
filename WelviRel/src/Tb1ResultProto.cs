/*
 * Holds a three-field result message (an integer return code, a text output and a byte payload)
 * and converts it to and from the protobuf binary format. WriteTo and CalculateSize walk the
 * fields in the same order. Both skip any field that holds its default (0, empty string, empty
 * bytes), so a default-valued field cannot be told apart from an absent one.
 * MergeFrom(CodedInputStream) is the reverse path. It dispatches on wire tags and keeps
 * unrecognised fields in _unknownFields so they are written back out. Parser builds an empty
 * instance and fills it through that stream MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
public sealed class Tb1ResultProto : pb::IMessage<Tb1ResultProto>
{
    public int ReturnCode
    {
        get { return returnCode_; }
        set
        {
            returnCode_ = value;
        }
    }

    public string ToolStringOutput
    {
        get { return toolStringOutput_; }
        set
        {
            // Null is rejected here with an ArgumentNullException, so the field is never null and
            // the Length checks in GetHashCode, WriteTo, CalculateSize and MergeFrom need no null
            // test.
            toolStringOutput_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    public pb::ByteString Result
    {
        get { return result_; }
        set
        {
            result_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    public override bool Equals(object other)
    {
        return Equals(other as Tb1ResultProto);
    }

    public bool Equals(Tb1ResultProto other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        if (ReturnCode != other.ReturnCode) return false;
        if (ToolStringOutput != other.ToolStringOutput) return false;
        if (Result != other.Result) return false;
        // Unknown field sets take part in equality through object.Equals, with two null sets
        // counting as equal.
        return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode()
    {
        int hash = 1;
        // Only non-default fields contribute, matching what WriteTo emits, so a message with every
        // field at its default hashes to 1.
        if (ReturnCode != 0) hash ^= ReturnCode.GetHashCode();
        if (ToolStringOutput.Length != 0) hash ^= ToolStringOutput.GetHashCode();
        if (Result.Length != 0) hash ^= Result.GetHashCode();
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
        if (ReturnCode != 0)
        {
            // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0. Tags 18 and 26 below are
            // fields 2 and 3 with wire type 2 (length-delimited): (2 << 3) | 2 and (3 << 3) | 2.
            output.WriteRawTag(8);
            output.WriteInt32(ReturnCode);
        }
        if (ToolStringOutput.Length != 0)
        {
            output.WriteRawTag(18);
            output.WriteString(ToolStringOutput);
        }
        if (Result.Length != 0)
        {
            output.WriteRawTag(26);
            output.WriteBytes(Result);
        }
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(output);
        }
    }

    public int CalculateSize()
    {
        int size = 0;
        if (ReturnCode != 0)
        {
            // The leading 1 is the one-byte tag. A negative int32 varint is sign-extended to 10
            // bytes, so ReturnCode = -1 adds 11 bytes while ReturnCode = 5 adds 2.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReturnCode);
        }
        if (ToolStringOutput.Length != 0)
        {
            // The computed size includes the length prefix, so "ok" adds 1 + (1 + 2) = 4 bytes.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ToolStringOutput);
        }
        if (Result.Length != 0)
        {
            size += 1 + pb::CodedOutputStream.ComputeBytesSize(Result);
        }
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    public void MergeFrom(Tb1ResultProto other)
    {
        if (other == null)
        {
            return;
        }
        // Zero or empty values in other are skipped, so merging overwrites with non-default values
        // but can never reset a field here back to its default.
        if (other.ReturnCode != 0)
        {
            ReturnCode = other.ReturnCode;
        }
        if (other.ToolStringOutput.Length != 0)
        {
            ToolStringOutput = other.ToolStringOutput;
        }
        if (other.Result.Length != 0)
        {
            Result = other.Result;
        }
        // Unknown fields from other are combined with this message's set rather than replacing it.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop; a field that appears
        // more than once keeps the last value read.
        while ((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                default:
                    // Any tag other than the three known ones is kept here rather than dropped, so
                    // WriteTo re-emits it.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 8:
                    {
                        ReturnCode = input.ReadInt32();
                        break;
                    }
                case 18:
                    {
                        ToolStringOutput = input.ReadString();
                        break;
                    }
                case 26:
                    {
                        Result = input.ReadBytes();
                        break;
                    }
            }
        }
    }

    #region Static properties
    public static pb::MessageParser<Tb1ResultProto> Parser
    {
        get { return _parser; }
    }

    public static pbr::MessageDescriptor Descriptor
    {
        get { return global::Tb1ResultReflection.Descriptor.MessageTypes[0]; }
    }
    #endregion

    #region Instance properties
    pbr::MessageDescriptor pb::IMessage.Descriptor
    {
        get { return Descriptor; }
    }
    #endregion

    #region Constructors
    public Tb1ResultProto()
    {
    }

    public Tb1ResultProto(Tb1ResultProto other) : this()
    {
        returnCode_ = other.returnCode_;
        toolStringOutput_ = other.toolStringOutput_;
        result_ = other.result_;
        // String and ByteString instances are immutable, so sharing them is enough; the unknown
        // field set is cloned rather than shared.
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public Tb1ResultProto Clone()
    {
        return new Tb1ResultProto(this);
    }

    /// <summary>
    /// One parser serves the whole type; each parse starts from a fresh instance made by the
    /// factory lambda.
    /// </summary>
    private static readonly pb::MessageParser<Tb1ResultProto> _parser = new pb::MessageParser<Tb1ResultProto>(() => new Tb1ResultProto());
    private pb::UnknownFieldSet _unknownFields;

    public const int ReturnCodeFieldNumber = 1;
    private int returnCode_;

    public const int ToolStringOutputFieldNumber = 2;
    private string toolStringOutput_ = "";

    public const int ResultFieldNumber = 3;
    private pb::ByteString result_ = pb::ByteString.Empty;

    #endregion
}
