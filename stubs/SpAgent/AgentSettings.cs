// Stand-in for the licence agent's administration settings (Sp.Agent.Administrate): the settings a distributor
// hands to the agent, as key and value pairs in file order.
using System.Collections.Generic;

namespace Sp.Agent.Administrate
{
    public class AgentSettings
    {
        private readonly List<KeyValuePair<string, string>> _values = new List<KeyValuePair<string, string>>();

        public IList<KeyValuePair<string, string>> Values => _values;

        public void Add(string key, string value) => _values.Add(new KeyValuePair<string, string>(key, value));
    }
}
