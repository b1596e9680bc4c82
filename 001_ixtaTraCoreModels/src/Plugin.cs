/*
 * An account-owned plugin with a type, an enabled flag and its settings held in one string.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class Plugin : AccountEntity<long>
    {
        public string Name { get; set; }

        public PluginType Type { get; set; }

        public bool IsEnabled { get; set; }

        public string Settings { get; set; }
    }
}
