/*
 * Maps lowercased version keys to VersionMetaData entries created on demand by Gen, and sorts the
 * keys as integers to list them or pick the newest.
 */
using System;
using System.Collections;

namespace MetaData
{
	[Serializable]
	public class DatabaseMetaData:IEnumerable
	{
		Hashtable versions = new Hashtable();
		public DatabaseMetaData()
		{
		}
		public void Gen(string key)
		{
			key = key.ToLower();
			if(!versions.ContainsKey(key))
			{
				versions.Add(key,new VersionMetaData());
			}
		}
		public VersionMetaData this[string key]
		{
			get
			{
				return (VersionMetaData) versions[key.ToLower()];
			}
		}
		public IEnumerator GetEnumerator()
		{
			return versions.Keys.GetEnumerator();
		}
		public VersionMetaData Newest
		{
			get
			{
				ArrayList numbers = new ArrayList();
				foreach(string key in versions.Keys)
				{
					// Each key must parse as an integer or int.Parse throws; numeric sort puts 10
					// after 9.
					numbers.Add(int.Parse(key));
				}
				numbers.Sort();
				object value = null;
				if(numbers.Count>=1)
				{
					// An empty map gives null; the lookup re-formats the int, so a key "07" would
					// miss and return null.
					value = versions[numbers[numbers.Count-1].ToString()];
				}

				return (VersionMetaData)value;
			}
		}

		public ArrayList SortedVersions
		{
			get
			{
				ArrayList al = new ArrayList();
				foreach (string  key in versions.Keys)
				{
					al.Add(int.Parse(key));
				}
				al.Sort();
				return al;
			}
		}

	}
}
