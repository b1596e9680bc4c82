/*
 * Keeps a plugin key as text plus, when numeric, an int; EntityKey adds the account, entity and
 * plugin ids.
 */
namespace ixtaTra.Core.Models
{
    public class PluginKey
    {
        public PluginKey()
        {
        }

        public PluginKey(string key)
        {
            StrKey = key;
            // IntKey stays null unless int.TryParse accepts the text: "42" gives 42, and "A1"
            // gives null.
            if (int.TryParse(StrKey, out int number)) { IntKey = number; }
        }

        public PluginKey(short key)
        {
            StrKey = key.ToString();
            IntKey = key;
        }

        public PluginKey(int key)
        {
            StrKey = key.ToString();
            IntKey = key;
        }

        public string StrKey { get; set; }

        public int? IntKey { get; set; }

    }

    public abstract class EntityKey : PluginKey, IAccountEntity
    {
        public int AccountId { get; set; }

        public long EntityId { get; set; }

        // reference to the Plugin Entity
        public long PluginId { get; set; }
    }

}
