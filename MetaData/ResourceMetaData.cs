/*
 * Maps database keys, lowercased with the invariant culture, to DatabaseMetaData entries; Gen adds
 * an entry only if the key is new, and the indexer and Contains lowercase the same way so lookups
 * ignore case.
 */
using System;
using System.Collections;

namespace MetaData
{
	[Serializable]
    public class ResourceMetaData : IEnumerable
    {
        Hashtable databases = new Hashtable();
        public ResourceMetaData()
        {
        }
        public void Gen(string key)
        {
            key = key.ToLowerInvariant();
            if(!databases.ContainsKey(key))
            {
                databases.Add(key,new DatabaseMetaData());
            }
        }
        public DatabaseMetaData this[string key]
        {
            get
            {
                // Returns null for an unknown key.
                return (DatabaseMetaData) databases[key.ToLowerInvariant()];
            }
        }
        public IEnumerator GetEnumerator()
        {
            return databases.Keys.GetEnumerator();
        }
        public bool Contains(string key)
        {
            return databases.ContainsKey(key.ToLowerInvariant());
        }
    }
}
