/*
 * Three string fields marked for data-contract serialization, so only these members are written or
 * read.
 */
using System.Runtime.Serialization;

namespace TellaLix.Model
{
    [DataContract()]
    public class CapCha
    {
        [DataMember()]
        public string Id { get; set; }

        [DataMember()]
        public string Data { get; set; }

        [DataMember()]
        public string Status { get; set; }
    }
}
