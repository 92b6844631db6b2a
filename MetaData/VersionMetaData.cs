/*
 * Keeps an ordered list of lowercased file names for one version plus a settable version number;
 * Gen appends without checking for duplicates.
 */
using System;
using System.Collections;

namespace MetaData
{
	[Serializable]
	public class VersionMetaData:IEnumerable
	{
		ArrayList files = new ArrayList();
		public VersionMetaData()
		{
		}
		public void Gen(string key)
		{
			files.Add(key.ToLower());
		}
		public IEnumerator GetEnumerator()
		{
			return files.GetEnumerator();
		}
		private int _versionNumber;
		public int VersionNumber
		{
			set
			{
				_versionNumber = value;
			}
			get
			{
				return _versionNumber;
			}
		}
	}
}
