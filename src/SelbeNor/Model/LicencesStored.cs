/*
 * Licence store layout: a list of entries, each pairing an email hash with an encrypted licence.
 */
using System.Collections.Generic;

namespace SelbeNor.Model
{
    public class LicencesStored
    {
        public List<StoredLicence> Licences { get; set; }
    }

    public class StoredLicence
    {
        public string EmailHash { get; set; }
        public string CryptedLicence { get; set; }
    }
}
