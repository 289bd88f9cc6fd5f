// Stand-in for Unity IAP's MiniJson decoder, built on Newtonsoft.Json: objects become
// Dictionary<string, object>, arrays List<object>, numbers long or double; text that is not
// JSON gives null.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine.Purchasing.MiniJson
{
    public static class MiniJson
    {
        public static object JsonDecode(string json)
        {
            if (json == null)
            {
                return null;
            }

            try
            {
                var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None };
                return convert(JToken.ReadFrom(reader));
            }
            catch (JsonReaderException)
            {
                return null;
            }
        }

        static object convert(JToken token)
        {
            switch (token)
            {
                case JObject obj:
                    return obj.Properties().ToDictionary(p => p.Name, p => convert(p.Value));
                case JArray array:
                    return array.Select(convert).ToList();
                default:
                    return ((JValue)token).Value;
            }
        }
    }
}
