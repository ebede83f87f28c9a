/*
 * Keeps the add-in's settings and credentials under one subkey of HKEY_CURRENT_USER and builds the
 * licence that the rest of the code uses. The save and read helpers form the registry layer, and
 * the settings form uses them to mirror values into Properties.Settings. GetLicence caches its
 * result in a static field. On a cache miss it either decrypts an email-keyed licence file or
 * assembles GUIDs from the registry. ResetLicence clears that cache, so new credentials take
 * effect on the next GetLicence call.
 */
using Microsoft.Win32;
using TellaLix.Model;
using SelbeNor.Helper;
using SelbeNor.Model;
using SelbeNor.Resources;
using SecureExchangesSDK.Helpers;
using SecureExchangesSDK.Models.Entity;
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Properties = SelbeNor.Properties;

namespace TellaLix.Helper
{
    using Licence = SecureExchangesSDK.Models.Entity.Licence;

    public static class LicenceHelper
    {
        private const string SERegistry = "Secure-Exchanges";
        public const string APIKey = "APIKey";
        public const string UserKey = "UserKey";
        public const string SerialKey = "SerialKey";
        public const string GetNotifyKey = "GetNotify";
        public const string ShowSubjectKey = "ShowSubject";
        public const string AlwaysSendWithSecureKey = "AlwaysSendSecure";
        public const string AskBeforeKey = "AskBefore";
        public const string NickName = "NickName";
        public const string SetPassword = "SetPassword";
        public const string EndPoint = "EndPoint";
        public const string SendFromEmailWhenOnlyOneRecipient = "SendFromEmailWhenOnlyOneRecipient";
        public const string IsAlreayRegistred = "AlreadyRegistred";
        public const string SERootDirectory = "RootDirectory";
        public const string UILanguage = "UILanguage";

        /// <summary>
        /// Static cache shared by GetLicence and ResetLicence; null means the next GetLicence call
        /// rebuilds it. It is the SDK Licence type through the alias above, not TellaLix.Licence.
        /// </summary>
        private static Licence _licence;

        public static T SaveToRegistry<T>(string keyName, T value)
        {
            // CreateSubKey opens the subkey, or creates it on first use, so a write never fails
            // for lack of the key.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(SERegistry);
            rk.SetValue(keyName, value);
            rk.Close();
            // Returning the stored value lets callers save to the registry and assign to a setting
            // in one expression. A bool is stored as the text "True" or "False", which is what
            // GetFromRegistryBool parses back.
            return value;
        }

        public static string GetFromRegistry(string keyName)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(SERegistry);
            try
            {
                // The "as" cast turns a missing value, or one that is not a string, into null, so
                // callers only ever see a string.
                string res = rk.GetValue(keyName) as string;
                if (res != null)
                    return res;
                else
                    return "";
            }
            catch (Exception ex)
            {
                return "";
            }
            finally
            {
                rk.Close();
            }
        }

        public static bool GetFromRegistryBool(string keyName)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(SERegistry);
            try
            {
                bool res = false;
                // A missing value makes GetValue return null, so ToString throws and the catch
                // returns false. Text that is not "true" or "false" in any case leaves res false.
                bool.TryParse(rk.GetValue(keyName).ToString(), out res);
                return res;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                rk.Close();
            }
        }

        /// <summary>
        /// Shrinks a hash to a 32-byte key by keeping the bytes at even indices. A 64-byte SHA-512
        /// hash has 32 even indices (0, 2, …, 62), which fill the array exactly.
        /// </summary>
        private static byte[] GetKeyFromSHA512(byte[] hash)
        {
            byte[] newByte = new byte[32];
            int j = 0;
            for (int i = 0; i < hash.Length; i++)
            {
                if (i % 2 == 0)
                {
                    newByte[j] = hash[i];
                    j++;
                }
            }
            return newByte;
        }

        /// <summary>
        /// Returns the decrypted licence for this email, or null when the file is missing, no entry
        /// matches, decryption yields null, or any step throws, because every exception is
        /// swallowed.
        /// </summary>
        public static Licence LoadLicenceFile(string LicenceFilePath, string email)
        {
            if (File.Exists(LicenceFilePath))
            {
                try
                {
                    LicencesStored licences = File.ReadAllText(LicenceFilePath).DeserializeFromJson<LicencesStored>();
                    string MD5 = CryptoHelper.GetMD5HashOfString(email);
                    // Entries are found by the MD5 of the email, compared without regard to case,
                    // so the file never holds the address itself.
                    var strstoredLicence = licences.Licences.Find(item => string.Compare(item.EmailHash, MD5, true) == 0);
                    if (strstoredLicence != null)
                    {
                        try
                        {
                            // Key and IV both come from the email alone: the even bytes of its
                            // SHA-512 hash and its 16-byte MD5 hash. Only the right address can
                            // decrypt the entry.
                            var key = GetKeyFromSHA512(CryptoHelper.GetSHA512Bytes(email));
                            var IV = CryptoHelper.GetMD5Bytes(email);
                            var decLicence = CryptoHelper.DecryptStringFromBytes(Convert.FromBase64String(strstoredLicence.CryptedLicence), key, IV);
                            if (decLicence != null)
                            {
                                return decLicence.DeserializeFromJson<Licence>();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch { }
            }
            return null;
        }

        public static void ResetLicence()
        {
            _licence = null;
        }

        public static Licence GetLicence()
        {
            // The UI culture is applied on every call, even when the cached licence is returned.
            // The registry language wins over the default setting.
            string cultString = GetFromRegistry(UILanguage);
            if (string.IsNullOrEmpty(cultString))
            {
                cultString = Properties.Settings.Default.Culture;
            }
            Language.Culture = new System.Globalization.CultureInfo(cultString);

            if (_licence != null)
                return _licence;
            // Without a configured root directory, the licence file is looked for in a folder
            // under the user's roaming AppData.
            string sedirectory = Properties.Settings.Default.RootDirectory;
            if (string.IsNullOrEmpty(sedirectory))
            {
                sedirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SecureExchanges";
            }

            string LicenceFilePath = sedirectory + @"\Licences.sel";
            if (File.Exists(LicenceFilePath))
            {
                // Asks the user for the email on each cache miss. A null result is kept as null,
                // so the next call prompts again.
                string email = Prompt.ShowDialog(Language.LoadLicenceEmailNeeded, Language.EmailForDecrypt);
                try
                {
                    _licence = LoadLicenceFile(LicenceFilePath, email);
                }
                catch
                {
                    MessageBox.Show("Invalid email, unable to decrypt the licence");
                    _licence = null;
                }
            }
            else
            {
                try
                {
                    // Guid.TryParse leaves Guid.Empty for a missing or malformed registry string,
                    // so a licence is still built, with empty GUIDs.
                    Guid apiUser, apiPassword, serial;

                    string su = GetFromRegistry(UserKey);
                    string sa = GetFromRegistry(APIKey);
                    string ss = GetFromRegistry(SerialKey);
                    Guid.TryParse(su, out apiUser);
                    Guid.TryParse(sa, out apiPassword);
                    Guid.TryParse(ss, out serial);
                    _licence = new Licence()
                    {
                        APIUser = apiUser,
                        APIPassword = apiPassword,
                        Serial = serial
                    };
                }
                catch
                {
                    _licence = null;
                }
            }

            return _licence;
        }


        /// <summary>
        /// Reports whether the registry's already-registered flag is true; a missing flag counts as
        /// false. When it is true, copies every registry value into Properties.Settings and saves
        /// them, so the settings follow the registry.
        /// </summary>
        public static bool IsRegistryAlreadySet()
        {
            if (GetFromRegistryBool(IsAlreayRegistred))
            {
                Properties.Settings.Default.UserKey = GetFromRegistry(UserKey);
                Properties.Settings.Default.Serial = GetFromRegistry(SerialKey);
                Properties.Settings.Default.APIKey = GetFromRegistry(APIKey);
                Properties.Settings.Default.GetNotify = GetFromRegistryBool(GetNotifyKey);
                Properties.Settings.Default.ShowSubject = GetFromRegistryBool(ShowSubjectKey);
                Properties.Settings.Default.AlwaysSendWithSecure = GetFromRegistryBool(AlwaysSendWithSecureKey);
                Properties.Settings.Default.AskBeforeSend = GetFromRegistryBool(AskBeforeKey);
                Properties.Settings.Default.NickName = GetFromRegistry(NickName);
                Properties.Settings.Default.RootDirectory = GetFromRegistry(SERootDirectory);
                Properties.Settings.Default.SetPassword = GetFromRegistryBool(SetPassword);
                Properties.Settings.Default.SendFromMyEmailWhenOnlyOneRecipient = GetFromRegistryBool(SendFromEmailWhenOnlyOneRecipient);
                Properties.Settings.Default.Save();
                return true;
            }
            return false;
        }
    }
}
