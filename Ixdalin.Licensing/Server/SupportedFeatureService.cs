using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;

using Ixdalin.Licensing.Utility;
using Ixdalin.Licensing.Interface;

namespace Ixdalin.Licensing.Server
{
	/// <summary>
	/// Provides the feature parameters which are supported by application
	/// </summary>
	public sealed class SupportedFeatureService : MarshalByRefObject, Ixdalin.Licensing.Interface.ILicensedFeatureChecker
	{
		private Hashtable featureName2BooleanMap = null;
		private Hashtable featureName2LongMap = null;
		private Hashtable featureName2VersionMap = null;
		private Hashtable featureName2StringMap = null;
		private System.Collections.ArrayList licenseStatusList = null;
		private Dictionary<string, System.Collections.Generic.IEnumerable<ActivationInfo>> bundlePath2ActivationInfos = new Dictionary<string, System.Collections.Generic.IEnumerable<ActivationInfo>>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string applicationTag_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string repositoryPath_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string licenseSource_;

		#region Life cycle management

		/// <summary>
		/// Every caller shares one instance, created at type initialization. The feature maps are
		/// guarded by locking on this instance.
		/// </summary>
		private static readonly SupportedFeatureService instance = new SupportedFeatureService();

		private SupportedFeatureService()
		{
			featureName2BooleanMap = new Hashtable();
			featureName2LongMap = new Hashtable();
			featureName2VersionMap = new Hashtable();
			featureName2StringMap = new Hashtable();
			licenseStatusList = new ArrayList();
			BundlePath2ActivationInfos = new Dictionary<string, System.Collections.Generic.IEnumerable<ActivationInfo>>();
		}

		#endregion

		internal Dictionary<string, System.Collections.Generic.IEnumerable<ActivationInfo>> BundlePath2ActivationInfos
		{
			get { return this.bundlePath2ActivationInfos; }
			set { this.bundlePath2ActivationInfos = value; }
		}

		/// <summary>
		/// license status for license manager UI
		/// </summary>
		internal System.Collections.ArrayList LicenseStatus
		{
			get { return licenseStatusList; }
		}

		/// <summary>
		/// gets the service hold by all callers
		/// </summary>
		public static SupportedFeatureService Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// application tag 
		/// </summary>
		public string ApplicationTag
		{
			get { return applicationTag_; }
			set { applicationTag_ = value; }
		}

		/// <summary>
		/// directory path where license server locates license files
		/// </summary>
		public string RepositoryPath
		{
			get { return repositoryPath_; }
			set { repositoryPath_ = value; }
		}

		/// <summary>
		/// URL for license server
		/// </summary>
		public string LicenseSource
		{
			get { return licenseSource_; }
			set { licenseSource_ = value; }
		}

		/// <summary>
		/// load local license files from license server directory
		/// </summary>
		public void LoadLicenseFiles()
		{
			// All three settings must be non-empty before any loader state is touched. A failed
			// check leaves the caches as they were.
			if(string.IsNullOrEmpty(RepositoryPath))
			{
				throw new System.Exception("RepositoryPath is not set, you should set a FNLM license server.");
			}

			if(string.IsNullOrEmpty(LicenseSource))
			{
				throw new System.Exception("LicenseSource is not set.");
			}

			if(string.IsNullOrEmpty(ApplicationTag))
			{
				throw new System.Exception("ApplicationTag is not set, please check whether you have right App.ini file.");
			}

			try
			{
				// A new load starts only after the loader's validity cache and activated licenses
				// are cleared, so results from earlier loads do not mix into the new one.
				bool cacheFilled = LicFileLoader.Instance.LicFilePath2ValidityCache.Count > 0;

				if (cacheFilled)
				{
					BundleFactory.FullPathLicFiles2ValidityCache.Clear();
					LicFileLoader.Instance.ActivatedLicenses.Clear();
				}

				// The application tag is handed to the loader before Load runs, so loading always
				// sees the current tag.
				LicFileLoader.Instance.ApplicationTag = ApplicationTag;
				LicFileLoader.Instance.Load(RepositoryPath);
			}
			catch(System.Exception ex)
			{
				// Rethrowing with "throw ex" resets the stack trace to this method.
				throw ex;
			}
		}

		#region ILicensedFeatureChecker Members

		/// <summary>
		/// determines if the specified feature is licensed
		/// </summary>
		/// <param name="featureName">name of feature</param>
		/// <returns>if the specified feature is licensed, return true; otherwise, return false</returns>
		public bool IsFeatureLicensed(string featureName)
		{
			Object result = null;
			lock(this)
			{
				result = featureName2BooleanMap[featureName];
			}

			// A feature that has no entry counts as not licensed.
			return (result==null)?false:(bool)result;
		}

		/// <summary>
		/// gets the numeric quantity of a feature to which a user is licensed
		/// </summary>
		/// <param name="featureName">Name of feature</param>
		/// <returns>numeric quantity of a feature</returns>
		public Int64 GetLicensedQuantityForFeature(string featureName)
		{
			Object result = null;
			lock(this)
			{
				result = featureName2LongMap[featureName];
			}

			// A feature that has no entry reports a quantity of zero.
			return (result==null)?0:(Int64)result;
		}

		/// <summary>
		/// gets the version with which a user is licensed for the specified feature
		/// </summary>
		/// <param name="featureName">Name of feature</param>
		/// <returns>version</returns>
		public Version GetLicensedVersionStampForFeature(string featureName)
		{
			Object result = null;
			lock(this)
			{
				result = featureName2VersionMap[featureName];
			}

			return (result==null)?new Version(0, 0, 0, 0):(Version)result;
		}

		/// <summary>
		/// gets the string value with which a user is licensed for the specified featur
		/// </summary>
		/// <param name="featureName">Name of feature</param>
		/// <returns>string value</returns>
		public string GetLicensedStringForFeature(string featureName)
		{
			Object result = null;
			lock(this)
			{
				result = featureName2StringMap[featureName];
			}

			// A feature that has no entry reports an empty string rather than null.
			return (result==null)?"":result.ToString();
		}

		/// <summary>
		/// gets the features and there values
		/// </summary>
		/// <returns>array of features</returns>
		public ArrayList GetLicensedFeatures()
		{
			System.Collections.ArrayList alInformation = null;
			lock(this)
			{
				alInformation = new System.Collections.ArrayList();

				// The result is built from all four maps in turn, so a name stored in more than
				// one map shows up once per map.
				IDictionaryEnumerator ce = this.featureName2BooleanMap.GetEnumerator();
				while(ce.MoveNext())
				{
					LicensedFeature licFeature = new LicensedFeature{FeatureName = (String)ce.Key, FeatureValue = ce.Value};
					alInformation.Add(licFeature);
				}

				ce = this.featureName2LongMap.GetEnumerator();
				while(ce.MoveNext())
				{
					LicensedFeature licFeature = new LicensedFeature{FeatureName = (String)ce.Key, FeatureValue = ce.Value};
					alInformation.Add(licFeature);
				}

				ce = this.featureName2VersionMap.GetEnumerator();
				while(ce.MoveNext())
				{
					LicensedFeature licFeature = new LicensedFeature{FeatureName = (String)ce.Key, FeatureValue = ce.Value};
					alInformation.Add(licFeature);
				}

				ce = this.featureName2StringMap.GetEnumerator();
				while(ce.MoveNext())
				{
					LicensedFeature licFeature = new LicensedFeature{FeatureName = (String)ce.Key, FeatureValue = ce.Value};
					alInformation.Add(licFeature);
				}

			}
			
			return alInformation;
		}

		/// <summary>
		/// gets the license status array
		/// </summary>
		/// <returns>the license status array</returns>
		public ArrayList GetLicenseStatus()
		{
			System.Collections.ArrayList alResult = new ArrayList();

			// This overload reads licenseStatusList directly, without the lock or a snapshot that
			// the int overloads use, so it depends on the list not being swapped or cleared while
			// it is enumerated.
			foreach(ActivationInfo ele in licenseStatusList)
			{
				LicenseStatus licStatus = new LicenseStatus();

				licStatus.licenseName = ele.LicenseName;
				licStatus.location = ele.LicensePath;
				licStatus.ID = ele.LicenseId;
				licStatus.expiryDate = Ixdalin.Licensing.Utility.DateConverter.Convert(ele.Expiry);
				// The converter's limit date is shown as DateTime.MaxValue so the UI treats it as
				// never expiring. The filtered overload skips this mapping and passes the
				// converted date through unchanged.
				if (licStatus.expiryDate == Ixdalin.Licensing.Utility.DateConverter.DateLimit)
				{
					licStatus.expiryDate = DateTime.MaxValue;
				}
				licStatus.licStatus = ComputeLicenseStatusValue(ele.ActiState, ele.Expiry);

				alResult.Add(licStatus);
			}
			return alResult;
		}

		/// <summary>
		/// gets the license status array
		/// </summary>
		/// <param name="type">kind of licenses to list</param>
		/// <returns>the license status array</returns>
		public ArrayList GetLicenseStatus(int type)
		{
			System.Collections.ArrayList alResult = new ArrayList();
			ArrayList logArray;

			lock (this)
			{
				// Work on a snapshot taken under the lock, because SetLicenseStatus can swap in a
				// new list while the loop runs.
				logArray = (ArrayList)this.LicenseStatus.Clone();
			}

			foreach (ActivationInfo ele in logArray)
			{
				bool excluded;
				// Type 1 skips count-limited and time-based licenses, so permanent, synchronous
				// and any other kind stay listed. Any type other than 1 or 2 lists every license.
				if (1 == type && (ele.LicType == LicenseType.COUNTLIMITED || ele.LicType == LicenseType.TIMEBASED))
				{
					excluded = true;
				}
				else if (2 == type)
				{
					// Type 2 hides only permanent licenses, so count-limited, time-based and
					// synchronous licenses all stay in the list.
					excluded = ele.LicType == LicenseType.PERMANENT;
				}
				else
				{
					excluded = false;
				}

				if (excluded)
				{
					continue;
				}

				LicenseStatus licStatus = new LicenseStatus();

				licStatus.licenseName = ele.LicenseName;
				licStatus.location = ele.LicensePath;
				licStatus.licStatus = ComputeLicenseStatusValue(ele.ActiState, ele.Expiry);
				licStatus.ID = ele.LicenseId;
				licStatus.expiryDate = Ixdalin.Licensing.Utility.DateConverter.Convert(ele.Expiry);

				alResult.Add(licStatus);
			}

			RejectTimeLimitedLicense(logArray);

			return alResult;
		}

		/// <summary>
		/// gets the license status array
		/// </summary>
		/// <param name="type">kind of licenses to list</param>
		/// <returns>the license status array</returns>
		public ArrayList GetLicenseStatus2(int type)
		{
			System.Collections.ArrayList alResult = new ArrayList();
			ArrayList logArray;

			lock (this)
			{
				logArray = (ArrayList)this.LicenseStatus.Clone();
			}

			foreach (ActivationInfo ele in logArray)
			{
				bool selected;
				// Unlike GetLicenseStatus(int), each type here selects exactly one kind: 1
				// permanent, 2 count-limited, 3 time-based, 4 synchronous. Any other value returns
				// an empty list.
				if (type == 1 && ele.LicType == LicenseType.PERMANENT)
				{
					selected = true;
				}
				else if (type == 2 && ele.LicType == LicenseType.COUNTLIMITED)
				{
					selected = true;
				}
				else if (type == 3 && ele.LicType == LicenseType.TIMEBASED)
				{
					selected = true;
				}
				else
				{
					selected = type == 4 && ele.LicType == LicenseType.SYNCHRONOUS;
				}

				if (!selected)
				{
					continue;
				}

				LicenseStatus licStatus = new LicenseStatus();

				licStatus.licenseName = ele.LicenseName;
				licStatus.location = ele.LicensePath;
				licStatus.licStatus = ComputeLicenseStatusValue(ele.ActiState, ele.Expiry);
				licStatus.ID = ele.LicenseId;
				licStatus.Count = ele.Count;

				alResult.Add(licStatus);
			}

			RejectTimeLimitedLicense(logArray);

			return alResult;
		}

		#endregion

		/// <summary>
		/// Whether any activated permanent license is unlimited in time or not yet expired
		/// </summary>
		/// <returns>true : If an active permanent license exists</returns>
		public bool IsAnyBasePackageActive()
		{
			ArrayList tempArray;

			lock (this)
			{
				tempArray = (ArrayList)this.LicenseStatus.Clone();
			}

			foreach (ActivationInfo actInfo in tempArray)
			{
				if (actInfo.LicType == LicenseType.PERMANENT && actInfo.ActiState == ActivationInfo.ActivationState.KeyMatching)
				{
					// An expiry of zero means the license has no time limit, so it counts as
					// active without a date check.
					if (actInfo.Expiry == 0L)
					{
						return true;
					}

					// The sign of the expiry is dropped before conversion, so -N and N both map to
					// the same date.
					DateTime expirityTime = Ixdalin.Licensing.Utility.DateConverter.Convert(Math.Abs(actInfo.Expiry));

					if (System.DateTime.Now < expirityTime)
					{
						return true;
					}
				}
			}//foreach

			return false;
		}

		/// <summary>
		/// Gives the merger the only route to the private setters, so feature values change only
		/// through the accessor.
		/// </summary>
		internal void passAccessorTo(LicenseFileMerger merger)
		{
			merger.FeatureService = new PrivateAccessor(this);
		}

		#region private methods

		private static long ComputeLicenseStatusValue(ActivationInfo.ActivationState state, long expiry)
		{
			// A matching key reports the absolute expiry value, while any other state reports the
			// state's own numeric value. A caller therefore gets either an expiry or a state code
			// in the same field.
			return state == ActivationInfo.ActivationState.KeyMatching ? Math.Abs(expiry) : (int)state;
		}

		private static void RejectTimeLimitedLicense(object arg)
		{
			IEnumerator ie = ((ArrayList)arg).GetEnumerator();
			while (ie.MoveNext())
			{
				ActivationInfo info = (ActivationInfo)ie.Current;
			}
		}

		//reset Feature2XXX HashTable and other info
		private void Reset()
		{
			// Reset empties the collections in place. A list or dictionary passed in earlier
			// through the setters is cleared along with them.
			lock(this)
			{
				this.featureName2BooleanMap.Clear();
				this.featureName2LongMap.Clear();
				this.featureName2VersionMap.Clear();
				this.featureName2StringMap.Clear();

				//clear ArrayList
				this.licenseStatusList.Clear();

				this.bundlePath2ActivationInfos.Clear();
			}
		}

		private void SetFeature(string featureName, Boolean isAvailable)
		{
			lock(this)
			{
				// A later call for the same name overwrites the earlier value, so the last merged
				// value wins.
				featureName2BooleanMap[featureName] = isAvailable;
			}
		}

		private void SetFeature(string featureName, Int64 cardinality)
		{
			lock(this)
			{
				featureName2LongMap[featureName] = cardinality;
			}
		}

		private void SetFeature(string featureName, Version value)
		{
			lock(this)
			{
				featureName2VersionMap[featureName] = value;
			}
		}

		private void SetFeature(string featureName, string value)
		{
			lock(this)
			{
				featureName2StringMap[featureName] = value;
			}
		}

		private void SetLicenseStatus(System.Collections.ArrayList licStat)
		{
			lock(this)
			{
				// The caller's list is stored by reference, so later changes to it by the caller
				// show up here.
				licenseStatusList = licStat;
			}
		}

		private void SetBundlePath2ActivationInfos(Dictionary<string, IEnumerable<ActivationInfo>> b2As)
		{
			lock(this)
			{
				this.BundlePath2ActivationInfos = b2As;
			}
		}
		#endregion

		/// <summary>
		/// internal class used by LicenseFileMerger
		/// </summary>
		public sealed class PrivateAccessor
		{
			private SupportedFeatureService service = null;

			internal PrivateAccessor(SupportedFeatureService service)
			{
				this.service = service;
			}

            /// <summary>
            /// Sets the value / cardinality of feature
            /// </summary>
            /// <param name="featureName">Name of the feature</param>
            /// <param name="cardinality">value or cardinality of feature</param>
            public void SetFeature(string featureName, Int64 cardinality)
			{
				this.service.SetFeature(featureName, cardinality);
			}

            /// <summary>
            /// Set a feature
            /// </summary>
            /// <param name="featureName">Feature name</param>
            /// <param name="isAvailable">bool value</param>
            public void SetFeature(string featureName, Boolean isAvailable)
			{
				this.service.SetFeature(featureName, isAvailable);
			}

            /// <summary>
            /// Set a feature
            /// </summary>
            /// <param name="featureName">Feature name</param>
            /// <param name="value">Version object</param>
            public void SetFeature(string featureName, Version value)
			{
				this.service.SetFeature(featureName, value);
			}


            /// <summary>
            /// Set a feature
            /// </summary>
            /// <param name="featureName">Feature name</param>
            /// <param name="value">String object</param>
            public void SetFeature(string featureName, string value)
			{
				this.service.SetFeature(featureName, value);
			}

            /// <summary>
            /// Set the license status array
            /// </summary>
            /// <param name="licStat">Array list containing licenses status</param>
            public void SetLicenseStatus(System.Collections.ArrayList licStat)
			{
				this.service.SetLicenseStatus(licStat);
			}

            /// <summary>
            /// Set the ActivationInfo (a list of Dictionary entity) to bundle path list for easy
            /// information acccess across the system
            /// </summary>
            /// <param name="b2As">Bundle to activation info as Map container</param>
            public void SetBundlePath2ActivationInfos(
				Dictionary<string, IEnumerable<ActivationInfo>> b2As)
			{
				this.service.SetBundlePath2ActivationInfos(b2As);
			}


            /// <summary>
            /// Clear license service settings
            /// </summary>
            public void ClearSettings()
			{
				this.service.Reset();
			}
        }
    }
}
