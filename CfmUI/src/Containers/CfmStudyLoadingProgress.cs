/*
 * Loads the selected study's streams on a BackgroundWorker and shows progress in two bars: the
 * upper one counts finished streams, the lower one counts files within the current stream.
 * StartLoading hands the state controller to DoWork. DoWork asks it for the study content, reads
 * each stream's files one at a time and appends each frame back to the controller through an
 * asynchronous delegate call. Progress is reported as small action codes handled on the UI side,
 * and RunWorkerCompleted turns the outcome into a LoadingCompleted event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using CfmShared.Data;
using CfmUI.StateMachine;
using CfmUI.DataModel;
using CfmShared.Helpers;

namespace CfmUI.Containers
{
	public partial class CfmStudyLoadingProgress : UserControl
	{
		#region Private Section
		/// <summary>
		/// These codes travel in the ProgressPercentage slot of ReportProgress, so they are action
		/// selectors, not percentages.
		/// </summary>
		const int PROGRESSACTION_INITIALIZATION = 0;
		const int PROGRESSACTION_STREAMSTART    = 1;
		const int PROGRESSACTION_STREAMEND      = 2;
		const int PROGRESSACTION_FILEINCREMENT  = 3;

		CfmUIStateController stateController = null;
		Queue<string> streamsToLoad = new Queue<string>();
		Button cancelButton = null;
		DateTime startLoadingFromTime = DateTime.MinValue;

		public CfmStudyLoadingProgress()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Subscribing here lets the application's exit state stop a load that is running.
		/// </summary>
		public CfmStudyLoadingProgress(CfmUIStateController stateController, Button cancelButton) : this()
		{
			this.stateController = stateController;
			this.stateController.UIStateChanged += new EventHandler<CfmSingleParameterEventArgs<ECfmUIStateTag>>(stateController_UIStateChanged);
			this.cancelButton = cancelButton;
		}

		void stateController_UIStateChanged(object sender, CfmSingleParameterEventArgs<ECfmUIStateTag> e)
		{
			if (e.Parameter == ECfmUIStateTag.ExitingApplication)
			{
				backgroundWorker.CancelAsync();
			}
		}

		/// <summary>
		/// This time is passed both to the study content query and to every frame append.
		/// </summary>
		public CfmStudyLoadingProgress(CfmUIStateController stateController, Button cancelButton, DateTime startLoadingFromTime)
			: this(stateController, cancelButton)
		{
			this.startLoadingFromTime = startLoadingFromTime;
		}

		delegate void AppendDelegate(CfmDataFrame frame, DateTime startLoading);
		/// <summary>
		/// Runs on a thread-pool thread through BeginInvoke, not on the worker or the UI thread.
		/// </summary>
		private void AppendDataForFrame(CfmDataFrame frame, DateTime startLoading)
		{
			this.stateController.AppendFrameFromStudyLoading(frame, startLoading);
		}
		#endregion Private Section

		#region Public Section
		public event EventHandler<CfmTwoParametersEventArgs<ECfmLoadingCompletedResult, Exception>> LoadingCompleted;
		#endregion Public Section

		#region Event Handlers
		private void CfmStudyLoadingProgress_Load(object sender, EventArgs e)
		{
            cfmProgressContainer1.Description.Text = Properties.Resources.GatheringStudyInformation;
            cfmProgressContainer1.Progress.Style = ProgressBarStyle.Marquee;
            cfmProgressContainer1.Progress.MarqueeAnimationSpeed = 5;
		}
		#endregion Event Handlers

		#region Protected Section
		#endregion Protected Section

		#region Public Methods
		/// <summary>
		/// The controller travels as the worker argument. BackgroundWorker throws if this is called
		/// while a load is still running.
		/// </summary>
		public void StartLoading()
		{
			backgroundWorker.RunWorkerAsync(this.stateController);
		}

		/// <summary>
		/// Only requests cancellation. The worker stops at its next CancellationPending check, and
		/// the disabled button prevents repeated requests.
		/// </summary>
		public void CancelLoading()
		{
			this.backgroundWorker.CancelAsync();
			this.cancelButton.Enabled = false;

		}
		#endregion Public Methods

		#region Protected Methods
		#endregion Protected Methods

		#region Properties
		#endregion Properties

		#region Background Worker

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			CfmUIStateController stateController = (CfmUIStateController)e.Argument;

			#region compose list of streams to load

			CfmStudyContent content = stateController.GetSelectedStudyContent(new String[] 
				{
					"TimelineCfm",
					"StudyMarkers",
					"StudySnapshots", 
					"DetectorIBI",
					"DetectorNSZ",
					"CompoundBPC",
					"Manual_BPC",
					"Manual_Seizure",
					"ExportRegion",
					"TimelineImpedance" 
				}, this.startLoadingFromTime);

			// Checked once after the content query, which may take a long time and cannot be
			// interrupted.
			if (backgroundWorker.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			#endregion compose list of streams to load
			
			// Sends the stream count, which becomes the upper bar's maximum.
			backgroundWorker.ReportProgress(PROGRESSACTION_INITIALIZATION, content.StreamsInfo.Length);

			AppendDelegate deleg = null;
			IAsyncResult results = null;

			foreach (CfmDataStreamContentItemInfo song in content.StreamsInfo)
			{
				string streamid = song.StreamId;

				// The UserState is an array of stream id and file count, unpacked in the
				// STREAMSTART branch.
				backgroundWorker.ReportProgress(PROGRESSACTION_STREAMSTART, new object[] { streamid, song != null ? song.StreamFiles.Length : 0});

				if (song != null)
				{
					results = null;
					deleg = null;

					#region read each file in the stream
					foreach (CfmDataStreamFileInfo info in song.StreamFiles)
					{
						#region read

						// The next file is read before waiting on the previous append, so reading
						// overlaps with appending. At most one append is in flight at any time.
						CfmDataFrame frame = stateController.GetSelectedStudyDataForFile(streamid, info);
						#endregion read

						#region validate previous task is finished
						// before load the value of the next file, we must to be sure the previous one is finished
						if (results != null)
						{
							// Polls every 50 ms so that a cancel request can end the wait early.
							while (!results.IsCompleted)
							{
								Thread.Sleep(50);

								if (backgroundWorker.CancellationPending)
								{
									e.Cancel = true;
									return;
								}
							}

							// EndInvoke rethrows any exception from the append. That exception
							// ends DoWork and reaches RunWorkerCompleted as e.Error.
							deleg.EndInvoke(results);
							results = null;
						}
						#endregion validate previous task is finished

						if (backgroundWorker.CancellationPending)
						{
							e.Cancel = true;
							return;
						}
						else
						{
							#region writing to stateController asynchronously
							// increment this stream file reading progress
							backgroundWorker.ReportProgress(PROGRESSACTION_FILEINCREMENT);

							// append the frame to the state controller asynchronously
							deleg = new AppendDelegate(this.AppendDataForFrame);
							results = deleg.BeginInvoke(frame, this.startLoadingFromTime, null, null);

							#endregion writing to stateController asynchronously
						}
					}
					#endregion read each file in the stream
					#region validate previous task is finished
						// Waits for the stream's last append without checking for cancellation, so
						// STREAMEND is reported only after all its frames are appended.
						if (results != null)
						{
							while (!results.IsCompleted)
							{
								Thread.Sleep(50);
							}

							deleg.EndInvoke(results);
							results = null;
						}
						#endregion validate previous task is finished
					
				}

				// this wait also ensure GUI thread have enough time to update the GUI
				backgroundWorker.ReportProgress(PROGRESSACTION_STREAMEND);
				Thread.Sleep(500);
			}
		}

		/// <summary>
		/// Dispatches on the action code. Both bars are refreshed after each code so that the
		/// change is painted at once.
		/// </summary>
		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (e.ProgressPercentage == PROGRESSACTION_INITIALIZATION)
			{
				cfmProgressContainer2.Visible = true;

                cfmProgressContainer1.Description.Text = Properties.Resources.LoadStudyLoadingStudySteams;
                // The UserState here is the stream count from the initialization report.
                cfmProgressContainer1.Progress.Maximum = (Int32)e.UserState;
                cfmProgressContainer1.Progress.Style = ProgressBarStyle.Blocks;
                cfmProgressContainer2.Progress.Style = ProgressBarStyle.Blocks;
			}
			else if (e.ProgressPercentage == PROGRESSACTION_STREAMSTART)
			{
				object[] parameters = (object[])e.UserState;

				// Resets the lower bar for each stream, with its maximum set to that stream's file
				// count.
				cfmProgressContainer2.Progress.Maximum = (Int32)parameters[1];
				cfmProgressContainer2.Progress.Value = 0;

                cfmProgressContainer2.Description.Text = String.Format(Properties.Resources.LoadStudyLoadingAStreamFormat, (String)parameters[0]);
			}
			else if (e.ProgressPercentage == PROGRESSACTION_STREAMEND)
			{
                // Advances once per finished stream, up to the stream count set at initialization.
                cfmProgressContainer1.Progress.Value += 1;
			}
			else if (e.ProgressPercentage == PROGRESSACTION_FILEINCREMENT)
			{
				cfmProgressContainer2.Progress.Value += 1;
			}

            this.cfmProgressContainer1.Progress.Refresh();
            this.cfmProgressContainer2.Progress.Refresh();
		}

		/// <summary>
		/// An error takes precedence over cancellation. Only a clean finish loads the alert
		/// registry, before Success is raised. Cancelled and Error outcomes skip it, and only Error
		/// carries the exception.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if ((e.Error == null) && (!e.Cancelled))
			{
				stateController.LoadAlertRegistry();

				CfmTwoParametersEventArgs<ECfmLoadingCompletedResult, Exception>.Fire(LoadingCompleted, this, ECfmLoadingCompletedResult.Success, "Loading completed result", null, "Loading exception");
			}
			else if ((e.Error == null) && (e.Cancelled))
			{
				CfmTwoParametersEventArgs<ECfmLoadingCompletedResult, Exception>.Fire(LoadingCompleted, this, ECfmLoadingCompletedResult.Cancelled, "Loading completed result", null, "Loading exception");
			}
			else if (e.Error != null)
			{
				CfmTwoParametersEventArgs<ECfmLoadingCompletedResult, Exception>.Fire(LoadingCompleted, this, ECfmLoadingCompletedResult.Error, "Loading completed result", e.Error, "Loading exception");
			}
		}

		#endregion Background Worker
	}
}
