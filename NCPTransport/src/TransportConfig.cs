/*
 * XML-serializable configuration whose Type element carries an Id attribute naming the
 * TransportType to use.
 */
using System;
using System.Xml.Serialization;

namespace NCPTransport
{
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class TransportConfig
    {
        public TransportConfigType Type { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public class TransportConfigType
    {
        /// <summary>
        /// Written as an XML attribute holding the enum member's name.
        /// </summary>
        [XmlAttribute()]
        public TransportType Id { get; set; }
    }
}
