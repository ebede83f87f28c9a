// Stand-in for the service's SDK (not served by any registry here): the string extensions the plug-in calls.
using Newtonsoft.Json;
using System;
using System.IO;
using System.Xml.Serialization;

namespace SecureExchangesSDK.Helpers
{
    public static class SerializationExtensions
    {
        public static T DeserializeFromJson<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static T XmlDeserializeFromBase64String<T>(this string base64)
        {
            using (MemoryStream xml = new MemoryStream(Convert.FromBase64String(base64)))
                return (T)new XmlSerializer(typeof(T)).Deserialize(xml);
        }
    }
}
