using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Ixdalin.VideoSDK.MediaDatabase;

namespace AdvancedCSharpSample
{
	/// <summary>
	/// The form's construction and its searches: each search kind gets its own session, with the
	/// track filter, the timeout and the settings of its kind, and hands its results to the
	/// handlers of the other half of this form.
	/// </summary>
	public partial class MediaDatabaseForm
	{
		/// <summary>
		/// Folder the .td files of event searches go to: the setting VideoSample.TDFileFolder,
		/// relative to the program's folder.
		/// </summary>
		public string m_tdSaveDirectory;

		public MediaDatabaseForm(ExtendedTreeNode videoSource, Ixdalin.VideoSDK.MediaDatabase.MediaDatabase mediaDatabase, string url, string progID, string dbName)
		{
			InitializeComponent();
			m_videoSource = videoSource;
			m_mediaDatabase = mediaDatabase;
			m_url = url;
			m_progID = progID;
			m_dbName = dbName;
			m_tracks = new List<Track>();
			m_tdSaveDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["VideoSample.TDFileFolder"] ?? "log");
			Text = dbName + " - " + videoSource.Text;
			// The search range starts as the last day.
			d_startDate.Value = d_startTime.Value = DateTime.Now.AddDays(-1);
			m_mediaDatabase.Progress += OnMDBProgress;
			FormClosed += delegate
			{
				m_mediaDatabase.Progress -= OnMDBProgress;
				foreach (SearchSession session in new SearchSession[] { d_trackSearchSession, d_eventSearchSession, d_timelineSearchSession, d_dataSizeSearchSession, d_alarmTextSearchSession, d_certificateSearchSession })
				{
					if (session != null)
					{
						session.Stop();
					}
				}
			};
		}

		private bool StartTrackSearch()
		{
			// The track list is built anew, in step with m_tracks.
			m_tracks.Clear();
			d_TrackList.Items.Clear();
			return StartSearch(ref d_trackSearchSession, SearchTypeEnum.ST_Track, session =>
			{
				session.TrackAvailable += OnTrackAvailable;
			});
		}

		private bool StartEventSearch()
		{
			return StartSearch(ref d_eventSearchSession, SearchTypeEnum.ST_Event, session =>
			{
				FillEventFilter(session);
				session.FirstAndLastOnly = d_chkFirstAndLast.Checked;
				session.StringFilter = d_FilterString.Text;
				session.EventOrdering = (EventOrderingEnum)d_cbEventOrdering.SelectedIndex;
				session.ResultLimit = (int)d_nudNumEventsLimit.Value;
				session.ResultAvailable += OnResultAvailable;
			});
		}

		private bool StartTimelineSearch()
		{
			return StartSearch(ref d_timelineSearchSession, SearchTypeEnum.ST_Timeline, session =>
			{
				FillEventFilter(session);
				session.Granularity = Int32.Parse(d_textTimelineGran.Text);
				session.Continuous = m_bContinuous;
				session.TimelineAvailable += OnTimelineAvailable;
			});
		}

		private bool StartDataSizeSearch()
		{
			return StartSearch(ref d_dataSizeSearchSession, SearchTypeEnum.ST_DataSize, session =>
			{
				session.DataSizeResultAvailable += OnDataSizeResultAvailable;
			});
		}

		private bool StartAlarmTextSearch()
		{
			return StartSearch(ref d_alarmTextSearchSession, SearchTypeEnum.ST_AlarmText, session =>
			{
				session.StringFilter = d_FilterString.Text;
				session.EventOrdering = (EventOrderingEnum)d_cbEventOrdering.SelectedIndex;
				session.ResultLimit = (int)d_nudNumEventsLimit.Value;
				session.ResultAvailable += OnAlarmTextResultAvailable;
			});
		}

		private bool StartCertificateSearch()
		{
			return StartSearch(ref d_certificateSearchSession, SearchTypeEnum.ST_Certificate, session =>
			{
				session.ResultAvailable += OnCertificateAvailable;
			});
		}

		/// <summary>
		/// Creates the session, sets what every kind shares, lets the kind add its own, and
		/// starts it over the form's range. False when it could not be started.
		/// </summary>
		private bool StartSearch(ref SearchSession searchSession, SearchTypeEnum searchType, Action<SearchSession> prepare)
		{
			try
			{
				d_resultText.Text = "";
				searchSession = m_mediaDatabase.CreateSearchSession();
				searchSession.Timeout = Int32.Parse(d_textTimeout.Text);
				FillIdentifierFilter(searchSession);
				prepare(searchSession);
				searchSession.Progress += OnProgress;
				searchSession.Start(searchType, FillTime(ref d_startDate, ref d_startTime), FillTime(ref d_endDate, ref d_endTime));
				return true;
			}
			catch (Exception exception)
			{
				Common.CheckException(exception, "Error starting the search");
				return false;
			}
		}
	}
}
