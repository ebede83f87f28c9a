/*
 * Three licence GUIDs, each written as an XML attribute when serialized with XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace TellaLix
{
    [Serializable]
    public class Licence
    {
        [XmlAttribute]
        public Guid UserKey { get; set; }

        [XmlAttribute]
        public Guid ApiKey { get; set; }

        [XmlAttribute]
        public Guid Serial { get; set; }
    }
}
