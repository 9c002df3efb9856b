/*
 * Runs an archiving worker as a process-wide singleton driven by a state machine. Initialize
 * builds the object with seven state objects, starting in the initializing state, plus shared data
 * holding the source and archive URIs and the location timeouts. It then starts a lowest-priority
 * worker thread that keeps calling the current state's DoWork until that returns false.
 * StopInstance only signals StopEvent; Release then joins the thread, aborting it on timeout, and
 * clears the singleton, so the intended order is Initialize, StopInstance, Release. Destination
 * info, studies list, alert and progress are read and written under lock(this), and their setters
 * raise change events after leaving the lock; the destination location wrapper's events feed the
 * first two.
 */
using System;
using System.Threading;

using CfmShared.Data;
using CfmShared.StateMachine;
using CfmClient;

using NLog;

using ZalrorioWinApiHelpers;

namespace CfmArchiver
{
	/// <summary>
	/// Archivist public interface
	/// ATTENTION! all public instance functions sync with main object mutex !!!
	/// </summary>
	public class CfmArchivist : CfmStateController<ECfmArchivistStateTag, CfmArchivistState, CfmArchivistData>
	{
		internal const int COMMON_WAIT_INTERVAL_SEC = 10;
		internal const int INTERSTUDY_WAIT_INTERVAL_SEC = 10;

		#region Static members
		/// <summary>
		/// Null before Initialize and after Release; the guards in the static methods depend on
		/// this.
		/// </summary>
		private static CfmArchivist instance = null;

		// Instance singleton property
		public static CfmArchivist Instance
		{
			get { return instance; }
		}

		// Initialize instance
		public static void Initialize(string sourceLocationUri, string archiveLocationUri, int locationOpenTimeoutSec, 
			int locationSendReceiveTimeoutSec, int studyOpenTimeoutSec, int studySendReceiveTimeoutSec)
		{
			// A second Initialize without a Release throws instead of replacing a running worker;
			// once Release has reset the field to null, Initialize may be called again.
			if (instance != null) throw new InvalidOperationException("Second attempt to initialize CfmArchivist instance");

			// Create singleton object and start its work
			instance = new CfmArchivist(sourceLocationUri, archiveLocationUri, locationOpenTimeoutSec, 
				locationSendReceiveTimeoutSec, studyOpenTimeoutSec, studySendReceiveTimeoutSec);
			// The constructor does not start the thread; it starts here, after the field is
			// assigned, so Instance is already non-null when the first state runs.
			instance.Run();
		}

		// Send stop request
		public static void StopInstance()
		{
			if (instance == null) throw new InvalidOperationException("Attempt to stop noninitialized CfmArchivist instance");

			// Does not wait for the thread to finish; Release does that.
			instance.Stop();
		}

		// Release instance
		public static void Release(int timeoutMillisecconds)
		{
			if (instance == null) throw new InvalidOperationException("Attempt to release noninitialized CfmArchivist instance");

			// Waits up to the given milliseconds and aborts the thread if it is still running; the
			// singleton is cleared either way.
			instance.WaitForStop(timeoutMillisecconds);
			instance = null;
		}
		#endregion

		#region Instance properties
		// Destination location info: uri
		public string DestinationLocationAddressAndPort
		{
			get
			{
				var result = "";
				// lock(this) is the same lock the other properties take, so this read is
				// serialized with their getters and setters.
				lock (this)
				{
					result = Data.DestinationLocationAddressAndPort;
				}
				return result;
			}
		}

		// Destination location info: main info
		public CfmLocationInfo DestinationLocationInfo
		{
			get
			{
				CfmLocationInfo result = null;
				lock (this)
				{
					// Returns the stored object itself; only the setter builds a new object from
					// its input.
					result = destinationLocationInfo;
				}
				return result;
			}
			internal set
			{
				lock (this)
				{
					// Stores a new object built from value instead of keeping the caller's
					// reference.
					destinationLocationInfo = new CfmLocationInfo(value);
				}
				// Raised after the lock is released, so handlers that read properties back from
				// other threads are not blocked by this setter; the event args carry the caller's
				// value, not the stored object.
				if (DestinationLocationInfoChanged != null)
				{
					DestinationLocationInfoChanged(this, new CfmEventArgsLocationInfo(value));
				}
			}
		}
		private CfmLocationInfo destinationLocationInfo = null;

		// Destination location Studies list
		public CfmStudyInfo[] DestinationLocationStudiesList
		{
			get
			{
				CfmStudyInfo[] result = null;
				lock (this)
				{
					// Array.Clone is a shallow copy: callers cannot replace entries in the stored
					// array, but the CfmStudyInfo elements themselves are shared.
					result = destinationLocationStudiesList == null ? null : (CfmStudyInfo[])destinationLocationStudiesList.Clone();
				}
				return result;
			}
			internal set
			{
				lock (this)
				{
					// A null value is stored as null, and the getter then returns null instead of
					// an empty array.
					destinationLocationStudiesList = value == null ? null : (CfmStudyInfo[])value.Clone();
				}
				if (DestinationLocationStudiesListChanged != null)
				{
					DestinationLocationStudiesListChanged(this, new CfmEventArgsStudiesList(value));
				}
			}
		}
		/// <summary>
		/// Starts as an empty array, so the getter returns an empty list, not null, before the
		/// first list arrives.
		/// </summary>
		private CfmStudyInfo[] destinationLocationStudiesList = new CfmStudyInfo[0];

		// Alert
		public CfmAlertItemArchivist Alert
		{
			get
			{
				CfmAlertItemArchivist result = null;
				lock (this)
				{
					result = alert.Copy();
				}
				return result;
			}
			set
			{
				lock (this)
				{
					// Unlike the other setters this one is public, and it has no null branch for
					// value.
					alert = value.Copy();
				}
				if (AlertChanged != null)
				{
					// The event args take the base alert type, hence the cast.
					AlertChanged(this, new CfmEventArgsAlert((CfmAlertItem)value));
				}
			}
		}
		/// <summary>
		/// Starts as a no-alert item with an empty message, so the getter has an object to copy
		/// before any alert is set.
		/// </summary>
		private CfmAlertItemArchivist alert = new CfmAlertItemArchivist(ECfmAlertLevel.cfmAlertLevel_None, ECfmArchivistAlertReason.NoAlert, "");

		// Progress
		public CfmArchivistProgress Progress
		{
			get
			{
				CfmArchivistProgress result = null;
				lock (this)
				{
					// Null means no archiving progress has been reported yet.
					result = progress == null ? null : new CfmArchivistProgress(progress);
				}
				return result;
			}
			internal set
			{
				lock (this)
				{
					progress = value == null ? null : new CfmArchivistProgress(value);
				}
				if (ProgressChanged != null)
				{
					ProgressChanged(this, new CfmEventArgsArchivistProgress(value));
				}
			}
		}
		private CfmArchivistProgress progress = null;
		#endregion

		#region Thread runner data
		private readonly Thread workerThread;

		/// <summary>
		/// Set only by Stop; as a manual-reset event it stays signaled for every later wait, and
		/// nothing here resets it.
		/// </summary>
		internal readonly ManualResetEvent StopEvent = new ManualResetEvent(false);
		#endregion

		/// <summary>
		/// Kept so CreateDestinationLocationConnection can rebuild the wrapper with the same
		/// timeouts after construction.
		/// </summary>
		private readonly int locationOpenTimeoutSec;
		private readonly int locationSendReceiveTimeoutSec;

		#region Events
		public event EventHandler<CfmEventArgsAlert> AlertChanged;
		public event EventHandler<CfmEventArgsLocationInfo> DestinationLocationInfoChanged;
		public event EventHandler<CfmEventArgsStudiesList> DestinationLocationStudiesListChanged;
		public event EventHandler<CfmEventArgsArchivistProgress> ProgressChanged;

		#endregion

		#region Private instance constructors
		// ctor private - for singleton only
		private CfmArchivist(string sourceLocationUri, string archiveLocationUri, int locationOpenTimeoutSec, 
			int locationSendReceiveTimeoutSec, int studyOpenTimeoutSec, int studySendReceiveTimeoutSec)
			: base(
					new CfmArchivistState[]
					{
						new CfmArchivistStateInititializing(
							locationOpenTimeoutSec, locationSendReceiveTimeoutSec,
							studyOpenTimeoutSec, studySendReceiveTimeoutSec),
						new CfmArchivistStateWaitingForSource(
							locationOpenTimeoutSec, locationSendReceiveTimeoutSec,
							studyOpenTimeoutSec, studySendReceiveTimeoutSec),
						new CfmArchivistStateCheckingTasks(
							locationOpenTimeoutSec, locationSendReceiveTimeoutSec,
							studyOpenTimeoutSec, studySendReceiveTimeoutSec),
						new CfmArchivistStateWaitingForDestination(
							locationOpenTimeoutSec, locationSendReceiveTimeoutSec,
							studyOpenTimeoutSec, studySendReceiveTimeoutSec),
						new CfmArchivistStateArchivingStudy(
							locationOpenTimeoutSec, locationSendReceiveTimeoutSec,
							studyOpenTimeoutSec, studySendReceiveTimeoutSec),
						new CfmArchivistStateExiting(),
						new CfmArchivistStateFinal(),
					}, 
					ECfmArchivistStateTag.Intitializing,
					new CfmArchivistData(sourceLocationUri, archiveLocationUri, locationOpenTimeoutSec, locationSendReceiveTimeoutSec)
				)
		{
			// The entry point is static; Run passes this object as the parameter.
			workerThread = new Thread(new ParameterizedThreadStart(WorkerThreadEntry));
			workerThread.Priority = ThreadPriority.Lowest;

			this.locationOpenTimeoutSec = locationOpenTimeoutSec;
			this.locationSendReceiveTimeoutSec = locationSendReceiveTimeoutSec;
			// Must come after the timeout fields are assigned, because the wrapper is created from
			// them; called any earlier, it would receive zeros.
			CreateDestinationLocationConnection();
		}
		#endregion

		public void CreateDestinationLocationConnection()
		{
			// Unsubscribes from the old wrapper before replacing it, so the old one stops feeding
			// these properties; removing a new delegate instance works because delegates compare
			// by target and method.
			if (Data.DestinationLocation != null)
			{
				Data.DestinationLocation.LocationInfoChanged -= new EventHandler<CfmEventArgsLocationInfo>(DestinationLocation_LocationInfoChanged);
				Data.DestinationLocation.StudiesListChanged -= new EventHandler<CfmEventArgsStudiesList>(DestinationLocation_StudiesListChanged);
			}
			Data.DestinationLocation = CfmClientClassFactory.CreateLocationWrapper(locationOpenTimeoutSec, locationSendReceiveTimeoutSec);
			Data.DestinationLocation.LocationInfoChanged += new EventHandler<CfmEventArgsLocationInfo>(DestinationLocation_LocationInfoChanged);
			Data.DestinationLocation.StudiesListChanged += new EventHandler<CfmEventArgsStudiesList>(DestinationLocation_StudiesListChanged);
		}

		private void DestinationLocation_StudiesListChanged(object sender, CfmEventArgsStudiesList e)
		{
			// Goes through the property setter, which copies the list and raises
			// DestinationLocationStudiesListChanged.
			DestinationLocationStudiesList = e.StudiesList;
		}

		private void DestinationLocation_LocationInfoChanged(object sender, CfmEventArgsLocationInfo e)
		{
			DestinationLocationInfo = e.LocationInfo;
		}

		#region Thread operations
		// Runs worker thread
		private void Run()
		{
			workerThread.Start(this);
		}

		// Send stop request
		private void Stop()
		{ 
			StopEvent.Set();
		}

		// Wait for worker thread stops
		private void WaitForStop(int timeoutMilliseconds)
		{
			// Join returns false when the timeout elapses before the thread ends.
			bool threadStopped = workerThread.Join(timeoutMilliseconds);
			if (!threadStopped)
			{
				LogManager.GetCurrentClassLogger().Error("Terminating archivist thread");
				workerThread.Abort();
			}
		}

		// Worker thread function
		private static void WorkerThreadEntry(object parameter)
		{
			LogManager.GetCurrentClassLogger().Debug("@@@@@@@@@@@@@ Thread from {0} id {1} started", "CfmArchivist.cs", WinApi.GetCurrentThreadId());
			CfmArchivist archivist = (CfmArchivist)parameter;
			while (archivist.DoWork());
			LogManager.GetCurrentClassLogger().Debug("@@@@@@@@@@@@@ Thread from {0} id {1} finished", "CfmArchivist.cs", WinApi.GetCurrentThreadId());
		}

		// Perform some work
		private bool DoWork()
		{
			// CurrentState comes from the base controller, so the state doing the work can change
			// between calls.
			return CurrentState.DoWork(this);
		}
		#endregion
	}
}
