/*
 * Chooses the service address: the registry value, else the current EndPoint setting, and stores
 * it in Settings.Default.EndPoint without calling Save.
 */
using System;
using TellaLix.Helper;
using Properties = SelbeNor.Properties;

namespace SelbeNor.Helper
{
    public static class EndPointHelper
    {
        public static void UpdateAndValidateEndPoint()
        {
            string endPoint = LicenceHelper.GetFromRegistry(LicenceHelper.EndPoint);
            if (string.IsNullOrEmpty(endPoint))
                endPoint = Properties.Settings.Default.EndPoint;
            Uri uri;
            // Relative text or another scheme, such as ftp, falls back to the setting's declared
            // default.
            if (!Uri.TryCreate(endPoint, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                endPoint = (string)Properties.Settings.Default.Properties["EndPoint"].DefaultValue;
            Properties.Settings.Default.EndPoint = endPoint;
        }
    }
}
