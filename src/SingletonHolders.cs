using Newtonsoft.Json.Linq;
using System;

namespace App
{
    internal static class SingletonHolder1152
    {
        internal static bool AreEqual(string a, string b)
        {
            return string.Equals(a, b, StringComparison.Ordinal);
        }
    }

    internal static class SingletonHolder0862
    {
        internal static string Invoke(JToken token)
        {
            return (string)token;
        }
    }

    internal static class SingletonHolder040
    {
        internal static JToken Invoke(JObject document, string propertyName)
        {
            return document[propertyName];
        }
    }
}
