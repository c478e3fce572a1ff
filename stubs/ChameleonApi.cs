// Stand-in for the Flow server's client library (namespace Chameleon.API): the server's preferences
// (where the database is) are read from a JSON document (see flow.json) at the Flow address.
using System.Collections.Generic;
using System.Linq;
using BLSoft;
using Newtonsoft.Json.Linq;

namespace Chameleon.API
{
    public class FlowPreferenceItem
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class FlowConnect
    {
        private readonly string url;

        public FlowConnect(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// The "preferences" of the Flow document; empty when it can't be read.
        /// </summary>
        public ICollection<FlowPreferenceItem> GetPreferences()
        {
            List<FlowPreferenceItem> items = new List<FlowPreferenceItem>();
            JObject preferences = StubSettings.ReadDocument(url)?["preferences"] as JObject;
            if (preferences != null)
            {
                foreach (JProperty property in preferences.Properties())
                {
                    items.Add(new FlowPreferenceItem { Name = property.Name, Value = property.Value.ToString() });
                }
            }
            return items;
        }
    }

    public static class FlowPreferenceExtensions
    {
        /// <summary>
        /// The value of the named preference, string.Empty when missing.
        /// </summary>
        public static string GetValue(this ICollection<FlowPreferenceItem> items, string name)
        {
            return items.FirstOrDefault(i => i.Name == name)?.Value ?? string.Empty;
        }
    }
}
