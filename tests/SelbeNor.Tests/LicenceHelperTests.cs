/*
 * Tests how LicenceHelper reads a licence store, caches the licence and keeps values in the
 * registry. WriteLicenceStore writes a temporary store with a decoy entry and an entry encrypted
 * under keys derived from the email, so LoadLicenceFile meets a match, a miss and data that does
 * not decrypt.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using TellaLix.Helper;
using Xunit;
using Settings = SelbeNor.Properties.Settings;

namespace SelbeNor.Tests
{
    public class LicenceHelperTests
    {
        /// <summary>
        /// Made once per run and compared after each round trip.
        /// </summary>
        private static readonly Guid ApiUser = Guid.NewGuid(), ApiPassword = Guid.NewGuid(), Serial = Guid.NewGuid();

        private static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        // A licence store as the service writes it: the licence's JSON under AES, key and IV taken from the email.
        private static string WriteLicenceStore(string email)
        {
            byte[] emailBytes = Encoding.UTF8.GetBytes(email);
            // The IV is the 16-byte MD5 of the email, and the same bytes in hex become this
            // entry's EmailHash.
            byte[] iv = MD5.Create().ComputeHash(emailBytes);
            // Keeping the bytes at even indexes 0, 2, ..., 62 of the 64-byte SHA-512 leaves 32
            // bytes, an AES-256 key.
            byte[] key = SHA512.Create().ComputeHash(emailBytes).Where((b, i) => i % 2 == 0).ToArray();
            byte[] json = Encoding.UTF8.GetBytes("{\"APIUser\":\"" + ApiUser + "\",\"APIPassword\":\"" + ApiPassword + "\",\"Serial\":\"" + Serial + "\"}");
            byte[] crypted;
            using (Aes aes = Aes.Create())
                crypted = aes.CreateEncryptor(key, iv).TransformFinalBlock(json, 0, json.Length);
            string path = Path.GetTempFileName();
            // The decoy entry for broken@localhost holds 16 zero bytes, not data encrypted under
            // that email's key.
            File.WriteAllText(path, "{\"Licences\":[" +
                "{\"EmailHash\":\"" + Hex(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("broken@localhost"))) + "\",\"CryptedLicence\":\"" + Convert.ToBase64String(new byte[16]) + "\"}," +
                "{\"EmailHash\":\"" + Hex(iv) + "\",\"CryptedLicence\":\"" + Convert.ToBase64String(crypted) + "\"}]}");
            return path;
        }

        [Fact]
        public void LoadLicenceFileDecryptsTheEmailsLicence()
        {
            var licence = LicenceHelper.LoadLicenceFile(WriteLicenceStore("user@localhost"), "user@localhost");

            Assert.Equal(ApiUser, licence.APIUser);
            Assert.Equal(ApiPassword, licence.APIPassword);
            Assert.Equal(Serial, licence.Serial);
        }

        [Theory]
        [InlineData("unknown@localhost")]
        [InlineData("broken@localhost")]
        public void LoadLicenceFileRefusesAnUnknownEmailOrDataThatDoesNotDecrypt(string email)
        {
            // One email has no entry and the other has the decoy; both must give null.
            Assert.Null(LicenceHelper.LoadLicenceFile(WriteLicenceStore("user@localhost"), email));
        }

        [Fact]
        public void LoadLicenceFileReturnsNullForAMissingFile()
        {
            // No such file exists, so null is expected instead of an exception.
            Assert.Null(LicenceHelper.LoadLicenceFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sel"), "user@localhost"));
        }

        [Fact]
        public void GetLicenceReadsTheRegistryWithoutALicenceStoreAndKeepsIt()
        {
            // A new empty folder as RootDirectory means no licence store is there, so GetLicence
            // has to use the registry.
            Settings.Default.RootDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            LicenceHelper.SaveToRegistry(LicenceHelper.UserKey, ApiUser.ToString());
            LicenceHelper.SaveToRegistry(LicenceHelper.APIKey, ApiPassword.ToString());
            LicenceHelper.SaveToRegistry(LicenceHelper.SerialKey, Serial.ToString());
            // Drops any licence cached by an earlier test before the first read.
            LicenceHelper.ResetLicence();

            var licence = LicenceHelper.GetLicence();
            Assert.Equal(ApiUser, licence.APIUser);
            Assert.Equal(ApiPassword, licence.APIPassword);
            Assert.Equal(Serial, licence.Serial);

            LicenceHelper.SaveToRegistry(LicenceHelper.UserKey, Guid.NewGuid().ToString());
            // Changing the registry alone changes nothing: the cached object comes back until
            // ResetLicence.
            Assert.Same(licence, LicenceHelper.GetLicence());
            LicenceHelper.ResetLicence();
            // After the reset, the new random user key is read.
            Assert.NotEqual(ApiUser, LicenceHelper.GetLicence().APIUser);
        }

        [Fact]
        public void RegistryValuesReadBackAndMissingOnesAreEmptyOrFalse()
        {
            string missing = "Missing-" + Guid.NewGuid();
            LicenceHelper.SaveToRegistry(LicenceHelper.NickName, "nick");
            LicenceHelper.SaveToRegistry(LicenceHelper.ShowSubjectKey, true);
            LicenceHelper.SaveToRegistry(LicenceHelper.AskBeforeKey, "not a bool");

            Assert.Equal("nick", LicenceHelper.GetFromRegistry(LicenceHelper.NickName));
            Assert.True(LicenceHelper.GetFromRegistryBool(LicenceHelper.ShowSubjectKey));
            Assert.Equal("", LicenceHelper.GetFromRegistry(missing));
            Assert.False(LicenceHelper.GetFromRegistryBool(missing));
            // A stored string that does not parse as a bool reads as false, like a missing key.
            Assert.False(LicenceHelper.GetFromRegistryBool(LicenceHelper.AskBeforeKey));
        }

        [Theory]
        [InlineData(false, "before")]
        [InlineData(true, "from-registry")]
        public void IsRegistryAlreadySetCopiesTheRegistryOnlyOnceRegistered(bool registered, string userKey)
        {
            LicenceHelper.SaveToRegistry(LicenceHelper.IsAlreayRegistred, registered);
            LicenceHelper.SaveToRegistry(LicenceHelper.UserKey, "from-registry");
            Settings.Default.UserKey = "before";

            // false leaves Settings.Default.UserKey at "before"; true also copies the registry's
            // UserKey into the setting.
            Assert.Equal(registered, LicenceHelper.IsRegistryAlreadySet());
            Assert.Equal(userKey, Settings.Default.UserKey);
        }
    }
}
