// Stand-in for the service's SDK (not served by any registry here): the licence entity the plug-in reads.
using System;

namespace SecureExchangesSDK.Models.Entity
{
    public class Licence
    {
        public Guid APIUser { get; set; }
        public Guid APIPassword { get; set; }
        public Guid Serial { get; set; }
    }
}
