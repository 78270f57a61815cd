/*
 * Holds a string-keyed count map and a nested check comparing a string with one field of a JSON
 * object.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace App
{
    public sealed class JsonKeyCounter
    {
        private Dictionary<string, int> counts = new Dictionary<string, int>();

        private sealed class DocumentMatcher
        {
            internal bool Matches(string d)
            {
                // A missing field casts to null, which a null argument matches.
                return d == (string)this.Document[EmbeddedStrings.ReadString(10146)];
            }
            public JObject Document;
        }
    }
}
