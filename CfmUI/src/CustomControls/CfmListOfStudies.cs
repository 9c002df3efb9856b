/*
 * A details-view list of CfmStudyInfo records with sorting, name filtering, selection and scroll
 * restoring. SetStudies keeps the studies that pass its filter delegate in studyList.
 * FilterStudies then rebuilds the rows from studyList, applying the session filter named by
 * SessionFilterName when the matching bool setting is on, and reselects studies by Guid.
 * AdjustViewport then scrolls a previously top study back into view. A nested comparer sorts by
 * the meaning stored in each header's Tag. Owner drawing paints the ascending or descending arrow
 * on the sorted header. Row state images come from one of two image lists, chosen by
 * ItemImageMode.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RENTAVIA.Utilities;
using ListViewMenuItem = System.Windows.Forms.MenuItem;
using MenuItem = System.Windows.Forms.MenuItem;
using System.Reflection;
using CfmUI.Properties;
using CfmUI.DataModel;
using CfmUI.Containers;
using CfmArchiver;
using CfmShared.Data;

namespace CfmUI.CustomControls
{
	internal class CfmListOfStudies : CfmListView  // XLTEK.Control
	{
		/// <summary>
		/// Used in two ways: with "Enabled" appended it names the bool settings property that
		/// switches filtering on, and as is it keys CfmSessionFilterSettings.Default in
		/// FilterStudies.
		/// </summary>
		internal string SessionFilterName { get; set; }

		#region sorting
		/// <summary>
		/// Re-sorts with the current sorter only when its column index points at an existing
		/// column, so in the initial state (index -1) nothing happens.
		/// </summary>
		public void SortColumn()
		{
			CfmListOfStudiesItemSorter sorter = (CfmListOfStudiesItemSorter)ListViewItemSorter;

			if (sorter == null)
			{
				return;
			}

			if (sorter.ColumnIndex >= 0 && sorter.ColumnIndex < Columns.Count)
			{
				Refresh();

				// force resorting
				Sort();
			}
		}

		/// <summary>
		/// Gets/sets index of column that has state of sorting
		/// </summary>
		public int SortedColumn
		{
			get
			{
				// -1 stands for no sorting column, matching the sorter's initial ColumnIndex.
				int index = -1;

				CfmListOfStudiesItemSorter sorter = (CfmListOfStudiesItemSorter)ListViewItemSorter;
				if (sorter != null)
				{
					index = sorter.ColumnIndex;
				}

				return index;
			}
			set
			{
				CfmListOfStudiesItemSorter sorter = (CfmListOfStudiesItemSorter)ListViewItemSorter;

				// Out-of-range values are ignored, so the previous sort column stays in effect.
				if (sorter != null && value >= 0 && value < Columns.Count)
				{
					sorter.ColumnIndex = value;
				}
			}
		}
		#endregion sorting

		#region filtering

		public bool SessionFilterEnabled
		{
			get
			{
				Type settingsType = typeof(CfmUI.Properties.Settings);

				// The setting is found by name at run time; for example, a filter name "X" reads
				// the property "XEnabled". A missing property reads as false.
				System.Reflection.PropertyInfo pi = settingsType.GetProperty(SessionFilterName + "Enabled");

				if (pi == null)
					return false;

				// The property must be a bool, or this cast throws.
				return (bool)pi.GetValue(CfmUI.Properties.Settings.Default, null);
			}
			set
			{
				Type settingsType = typeof(CfmUI.Properties.Settings);

				System.Reflection.PropertyInfo pi = settingsType.GetProperty(SessionFilterName + "Enabled");

				if (pi == null) return;

				// The value is saved at once so it persists. A write to a missing property was
				// dropped above without error.
				pi.SetValue(CfmUI.Properties.Settings.Default, value, null);
				CfmUI.Properties.Settings.Default.Save();

			}
		}
		#endregion filtering

		#region other


		/// <summary>
		/// Counts the studies kept by SetStudies before session filtering, so it can be larger than
		/// Items.Count.
		/// </summary>
		public int ItemCount
		{
			get
			{
				if (this.studyList == null)
				{
					return 0;
				}
				return studyList.Count;
			}
		}
		#endregion other

		#region CfmListOfStudiesItemSorter

		/// <summary>
		/// Sorter object used to sort contents in listbox
		/// </summary>
		private class CfmListOfStudiesItemSorter : System.Collections.IComparer
		{
			/// <summary>
			/// Columns and Sorting are read on each comparison, so a change of direction needs no
			/// change to the sorter.
			/// </summary>
			private ListView ownerListView;

			#region properties

			/// <summary>
			/// Gets or sets ordinal number of column items of which are currently sorted.
			/// </summary>
			public int ColumnIndex { get; set; }

			#endregion properties

			#region constructor

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="owner">ListView control that contains column headers information</param>
			public CfmListOfStudiesItemSorter(ListView owner)
			{
				ownerListView = owner;
				ColumnIndex = -1; // not sorting by any column initially
			}

			#endregion constructor

			#region IComparer

			/// <summary>
			/// String comparison function that sorts in ascending order and has regard for cultural info
			/// </summary>
			/// <param name="x">first object ListViewItem.</param>
			/// <param name="y">second object ListViewItem</param>
			/// <returns>Returns negative value if x is less than y, positive value if x is greater than y 
			/// and zero if they are equal</returns>
			public int Compare(Object x, Object y)
			{
				// Each guard below returns 0, so items that cannot be compared count as equal
				// rather than throwing.
				if (x == null || y == null)
				{
					return 0;
				}

				// index of the column from which comparison value is extracted
				if (ownerListView == null || ColumnIndex < 0 || ColumnIndex >= ownerListView.Columns.Count)
				{
					return 0;
				}

				ColumnHeader sortingColumn = ownerListView.Columns[ColumnIndex];
				// A column whose Tag is not the column enum is left unsorted.
				if (sortingColumn == null || !(sortingColumn.Tag is ECfmListOfStudiesColumn))
				{
					return 0;
				}

				ListViewItem item1 = x as ListViewItem;
				ListViewItem item2 = y as ListViewItem;

				if (item1 == null || item2 == null)
				{
					return 0;
				}

				CfmStudyInfo study1 = item1.Tag as CfmStudyInfo;
				CfmStudyInfo study2 = item2.Tag as CfmStudyInfo;

				if (study1 == null || study2 == null)
				{
					return 0;
				}

				int result = 0;

				switch ((ECfmListOfStudiesColumn)sortingColumn.Tag)
				{
					case ECfmListOfStudiesColumn.PatientName:
					case ECfmListOfStudiesColumn.SessionGuid:
						// Text columns compare the displayed sub-item text with culture-sensitive
						// String.Compare.
						result = String.Compare(item1.SubItems[ColumnIndex].Text, item2.SubItems[ColumnIndex].Text);
						break;

					case ECfmListOfStudiesColumn.SessionDate:
						// Dates compare the underlying UTC value, so the order does not depend on
						// the local display string.
						result = DateTime.Compare(study1.CreationDateTimeUtc, study2.CreationDateTimeUtc);
						break;

					default:
                        // An enum value with no case above reports an assertion failure, and the
                        // two items then compare as equal.
                        System.Diagnostics.Trace.Assert(false);
						return 0;
				}

				if (ownerListView.Sorting == SortOrder.Ascending)
				{
					return result;
				}
				else
				{
					// Any order other than Ascending negates the result; for example, a comparison
					// of 5 becomes -5.
					return (-1) * result;
				}
			}
			#endregion IComparer
		}
		#endregion CfmListOfStudiesItemSorter

		#region private members

		/// <summary>
		/// Chooses between archivingStateImages and an empty 24x24 list for SmallImageList.
		/// </summary>
		private bool showArchvingState;
		/// <summary>
		/// Chooses the list behind StateImageList and how SetStateImageIndex picks indices. It
		/// starts at the enum's default value.
		/// </summary>
		private ECfmListOfStudiesItemImageMode itemImageMode;

		/// <summary>
		/// Holds every study accepted by SetStudies. Items is only a filtered view rebuilt from it
		/// by FilterStudies.
		/// </summary>
		private List<CfmStudyInfo> studyList = new List<CfmStudyInfo>();

		private System.Windows.Forms.ColumnHeader columnHeader1 = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader columnHeader2 = new System.Windows.Forms.ColumnHeader();
		private System.Windows.Forms.ColumnHeader columnHeader3 = new System.Windows.Forms.ColumnHeader();

		private System.ComponentModel.IContainer components;
		private ImageList connectionStateImages;
		private ImageList archivingStateImages;
		private ImageList progressImages;
		private ImageList imageListSize;

		/// <summary>
		/// Stored in each ColumnHeader.Tag, so the sorter identifies columns by meaning rather than
		/// by position.
		/// </summary>
		private enum ECfmListOfStudiesColumn { PatientName = 0, SessionDate = 1, SessionGuid = 2 };

		/// <summary>
		/// Indexed by the study's StudyConnectionState cast to int, and yields an index into
		/// connectionStateImages. It has 16 entries, so the cast value must lie in 0..15.
		/// </summary>
		private int[] connectionStateFlagsToImageMap = new int[] { 0, 1, 2, 2, 3, 3, 3, 3, 4, 5, 5, 5, 5, 5, 5, 5 };

		#endregion

		#region construction

		public CfmListOfStudies() 
			: base()
		{
			// Must run first, because it creates the image lists that the lines below assign.
			InitializeComponent();

            HideSelection = false;

			// While archiving state is hidden, SmallImageList becomes an empty list of 24x24
			// images instead of archivingStateImages.
			ImageList emptyImages = new ImageList();
			emptyImages.ImageSize = new Size(24, 24);
			
			SmallImageList = showArchvingState ? archivingStateImages : emptyImages;
			LargeImageList = emptyImages;

			this.columnHeader1.Text = CfmUI.Properties.Resources.StudiesListColumn1Title;
			this.columnHeader1.Width = 300;
			this.columnHeader1.Tag = ECfmListOfStudiesColumn.PatientName;

			this.columnHeader2.Text = CfmUI.Properties.Resources.StudiesListColumn2Title;
			this.columnHeader2.Width = 220;
			this.columnHeader2.Tag = ECfmListOfStudiesColumn.SessionDate;

			this.columnHeader3.Text = CfmUI.Properties.Resources.StudiesListColumn3Title;
			this.columnHeader3.Width = 240;
			this.columnHeader3.Tag = ECfmListOfStudiesColumn.SessionGuid;

			// The column order must match the sub-item order, because the sorter reads sub-item
			// text at the same index as the header.
			this.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
			this.FullRowSelect = true;
			this.MultiSelect = false;

			this.UseCompatibleStateImageBehavior = false;
			this.View = View.Details;	// need this for Columns to be visible

			// itemImageMode still has its default value here; the ItemImageMode setter switches
			// the list later.
			StateImageList = (itemImageMode == ECfmListOfStudiesItemImageMode.ConnectionState ? connectionStateImages : progressImages);

			// The sorter starts at ColumnIndex -1 with Sorting None, so rows keep insertion order
			// until a header is clicked.
			ListViewItemSorter = new CfmListOfStudiesItemSorter(this);
			Sorting = SortOrder.None;
		
			this.DoubleBuffered = true;
			// OwnerDraw lets OnDrawColumnHeader paint the sort arrow, while rows and cells fall
			// back to default drawing.
			this.OwnerDraw = true;
		}

		#endregion construction

		#region properties

		[Browsable(true)]
		public bool ShowArchivingState
		{
			get
			{
				return showArchvingState;
			}
			set
			{
				// Only the image list is swapped and the control repainted; each item's
				// ImageIndex, taken from ArchiveFlag, is unchanged.
				showArchvingState = value;


				ImageList emptyImages = new ImageList();
				emptyImages.ImageSize = new Size(24, 24);

				SmallImageList = showArchvingState ? archivingStateImages : emptyImages;
				
				Refresh();
			}
		}

		[Browsable(true)]
		public ECfmListOfStudiesItemImageMode ItemImageMode
		{
			get
			{
				return itemImageMode;
			}
			set
			{
				// Every existing row's state index is recomputed, because indices mean different
				// images in the two lists.
				itemImageMode = value;
				StateImageList = (itemImageMode == ECfmListOfStudiesItemImageMode.ConnectionState ? connectionStateImages : progressImages);

				foreach (ListViewItem item in this.Items)
				{
					SetStateImageIndex(item);
				}
			}
		}

		#endregion propeties

        private void SetStateImageIndex(ListViewItem item)
        {
            // Rows without a CfmStudyInfo tag keep their current state index.
            CfmStudyInfo study = item.Tag as CfmStudyInfo;

            if (study == null)
                return;

            if (itemImageMode == ECfmListOfStudiesItemImageMode.ConnectionState)
            {
                // For example, a connection state value of 3 gives map[3] = 2.
                item.StateImageIndex = connectionStateFlagsToImageMap[(int)study.StudyConnectionState];
            }
            else
            {
                // Progress mode uses image 0 unless study.Tag is a CfmStudyOperationResult, whose
                // ResultTag value becomes the progressImages index directly.
                if (study.Tag == null)
                {
                    item.StateImageIndex = 0;
                }
                else if (study.Tag is CfmStudyOperationResult)
                {
                    item.StateImageIndex = (int)((CfmStudyOperationResult)study.Tag).ResultTag;
                }
                else
                {
                    item.StateImageIndex = 0;
                }
            }
        }

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		#region public

		/// <summary>
		/// Initializes contents of the list with the studies provided.
		/// </summary>
		/// <param name="locationStudies">An array of studies to be added to the list</param>
		public void SetStudies(CfmStudyInfo[] locationStudies, StudyFilterDelegate acceptOnly)
		{

			// Clearing studyList first is harmless here, because the selection and scroll position
			// are read from Items, which still shows the old studies until FilterStudies clears
			// it.
			this.studyList.Clear();

			var prevSelectedItems = GetSelectedStudies();


			int indexOfFirstVisibleItem = -1;
			// Captures the studies from the top row down, so that one of them can be put back at
			// the top after the rebuild.
			List<CfmStudyInfo> firstVisibleItems = GetVisibleItems(out indexOfFirstVisibleItem);

			if (acceptOnly == null)
			{
				// A null filter accepts every study.
				acceptOnly = param => true;
			}

			if (locationStudies != null)
			{
				foreach (CfmStudyInfo info in locationStudies)
				{
					if (acceptOnly(info))
					{
						this.studyList.Add(info);
					}
				}
			}
			// Rebuilds the rows and reselects the previously selected studies by Guid.
			FilterStudies(prevSelectedItems);

			// Rows that all fit have nothing to scroll back to: Mono would scroll them anyway, past
			// the first row, and shows no scroll bar to bring it back.
			if (indexOfFirstVisibleItem != -1 && Items.Count > 0 && Items[Items.Count - 1].Bounds.Bottom > ClientSize.Height)
			{
				AdjustViewport(firstVisibleItems, indexOfFirstVisibleItem);
			}
		}

		private void AdjustViewport(List<CfmStudyInfo> visibleStudies, int indexOfFirstVisible)
		{
			// Tries the captured studies in order and puts the first one still listed at the top.
			// If none remain, it falls back to the old top index when that index still exists.
			bool isCurrentVisible = false;
			foreach (CfmStudyInfo study in visibleStudies)
			{
				var item = FindItemForStudyInfo(study);
				if (item != null)
				{
					try
					{
						// A failure here is logged and ignored, and the study still counts as
						// found, so the fallback below is skipped.
						this.TopItem = item as ListViewItem;
					}
					catch (Exception x)
					{
						LogManager.GetCurrentClassLogger().Error("Error thrown during attempt to reposition list of studies. Ignoring. <<{0}>>", x.Message);
					}

					isCurrentVisible = true;
					break;
				}
			}
			if(!isCurrentVisible && Items.Count > indexOfFirstVisible)
			{
				// EnsureVisible scrolls only as far as needed, so this row may end up at the
				// bottom rather than the top.
				Items[indexOfFirstVisible].EnsureVisible();
			}
		}

		/// <summary>
		/// A linear search by Guid that returns null when the study is absent. Every row's Tag is
		/// cast directly, so each row must hold a CfmStudyInfo.
		/// </summary>
		private ListViewItem FindItemForStudyInfo(CfmStudyInfo previouslyVisible)
		{
			ListViewItem result = null;
			foreach (ListViewItem item in Items)
			{
				CfmStudyInfo studyInfo = (CfmStudyInfo)item.Tag;
				if (studyInfo.Guid == previouslyVisible.Guid)
				{
					result = item;
					break;
				}
			}

			return result;
		}
		/// <summary>
		/// Returns the studies of the top row and of every row after it, in list order, with
		/// firstIndex set to the top row's index. When TopItem is null it returns an empty list and
		/// -1.
		/// </summary>
		private List<CfmStudyInfo> GetVisibleItems(out int firstIndex)
		{
			firstIndex = -1;
			List<CfmStudyInfo> items = new List<CfmStudyInfo>();
			var firstItem = TopItem;

			if (firstItem != null)
			{
				firstIndex = firstItem.Index;
					for (int index = firstIndex; index < Items.Count; index ++)
					{
						Rectangle r = Items[index].Bounds;

						items.Add((CfmStudyInfo)Items[index].Tag);
					}
			}

			return items;
		}

		/// <summary>
		/// Rebuilds the rows from studyList. When the named filter is on and not empty, start or
		/// exact matches take precedence: if any exist only they are shown, otherwise the matches
		/// in the middle are shown. For example, 3 start matches and 5 middle matches show only the
		/// 3.
		/// </summary>
		public void FilterStudies(List<CfmStudyInfo> previouslySelected)
		{
			// The rows are cleared before the empty check, so an empty studyList leaves the list
			// empty.
			this.Items.Clear();

			if (studyList.Count == 0)
			{
			    return;
			}

            List<CfmStudyInfo> studiesToFilter = studyList;

            if (SessionFilterEnabled)
            {
                CfmSessionFilter sessionFilter = CfmSessionFilterSettings.Default[SessionFilterName];

                // A missing or empty filter leaves all of studyList shown.
                if (sessionFilter != null && !sessionFilter.IsEmpty())
                {
                    List<CfmStudyInfo> matchStart = new List<CfmStudyInfo>();
                    List<CfmStudyInfo> matchMiddle = new List<CfmStudyInfo>();
                    
                    CfmSessionFilter.StringMatchLevel matchLevel;
                    foreach (CfmStudyInfo study in studyList)
                    {
                        // Studies the filter rejects, or that report any other match level, are
                        // dropped.
                        if (sessionFilter.Filter(study, out matchLevel))
                        {
                            switch (matchLevel)
                            {
                                case CfmSessionFilter.StringMatchLevel.StartWith:
                                case CfmSessionFilter.StringMatchLevel.ExactMatch:
                                    matchStart.Add(study);
                                    break;

                                case CfmSessionFilter.StringMatchLevel.InTheMiddle:
                                    matchMiddle.Add(study);
                                    break;
                            }
                        }
                    }
                    if(matchStart.Count > 0)
                    {
                        studiesToFilter = matchStart;
                    }
                    else
                    {
                        studiesToFilter = matchMiddle;
                    }
                }
            }

			List<ListViewItem> itemsToAdd = new List<ListViewItem>();

			foreach (CfmStudyInfo study in studiesToFilter)
			{
			    //Patient name is usually empty, so we display the session guid
				string displayText;
                
                // For example, LastName "L" and FirstName "F" give "L, F"; when both are empty the
                // text is "? " followed by the Guid.
                if (study.LastName != String.Empty || study.FirstName != string.Empty)
                {
                    if (study.LastName == String.Empty)
                    {
                        displayText = study.FirstName;
                    }
                    else if (study.FirstName == String.Empty)
                    {
                        displayText = study.LastName;
                    }
                    else
                    {
                        displayText = string.Format("{0}, {1}", study.LastName, study.FirstName);
                    }
                }
                else
                {
                    displayText = string.Format("? {0}", study.Guid.ToString());
                }
                
                ListViewItem newItem = new ListViewItem(displayText);

				newItem.Tag = study;

				// The archive flag's numeric value is the image index, so it must fall within
				// archivingStateImages.
				newItem.ImageIndex = (int) study.StudyFlags.ArchiveFlag;
				SetStateImageIndex(newItem);

				// The date shows local time, while sorting uses the UTC value.
				newItem.SubItems.Add(study.CreationDateTimeUtc.ToLocalTime().ToString());

                string displayDuration;
                if (study.ApproximateStudyRecordingPeriod == null)
                    displayDuration = "???";
                else
                {
                    // Whole minutes are split into hours and minutes; for example, 135.7 minutes
                    // truncates to 135, giving 2 and 15. A missing period shows "???".
                    int totalMinutes = (int)study.ApproximateStudyRecordingPeriod.Value.TotalMinutes;
                    int hours = totalMinutes / 60;
                    int minutes = totalMinutes - hours * 60;
                    displayDuration = string.Format(Resources.StudiesListLengthFormat, hours, minutes);
                }

                newItem.SubItems.Add(displayDuration);

				// Selection is matched by Guid, not by reference, so a study reloaded as a new
				// object stays selected. previouslySelected must not be null.
				newItem.Selected = (previouslySelected.Find( delegate(CfmStudyInfo toFind) { return toFind.Guid == study.Guid; })  != null);

				itemsToAdd.Add(newItem);
			}

			// All rows are added in one call after they are built.
			this.Items.AddRange(itemsToAdd.ToArray());
		}

		/// <summary>
		/// Returns currently selected studies
		/// </summary>
		/// <returns>List of currently selected studies</returns>
		public List<CfmStudyInfo> GetSelectedStudies()
		{
			// Each selected row's Tag is cast to CfmStudyInfo; the result is empty when nothing is
			// selected.
			List<CfmStudyInfo> result = new List<CfmStudyInfo>();

			foreach (ListViewItem item in this.SelectedItems)
			{
				result.Add((CfmStudyInfo) item.Tag);
			}

			return result;
		}

		/// <summary>
		/// Gets or sets a value indicating if user is allowed to select multiple items
		/// </summary>
		public new bool MultiSelect
		{
			get
			{
				return base.MultiSelect;
			}
			set
			{
				// Turning multi-select off clears the whole selection first, so no earlier
				// multiple selection survives the switch.
				if (!value)
				{
					this.SelectedItems.Clear();
				}
				base.MultiSelect = value;
			}
		}

		/// <summary>
		/// Handles event of user clicking on column header line - sorting
		/// </summary>
		/// <param name="e">Arguments</param>
		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			// Clicking the sorted column flips the direction; clicking another column sorts it
			// ascending. For example, clicks on columns 0, 0 and 1 give ascending, descending,
			// then ascending on column 1.
			base.OnColumnClick(e);

			CfmListOfStudiesItemSorter sorter = (CfmListOfStudiesItemSorter)ListViewItemSorter;

			if (sorter == null)
			{
				return;
			}

			// are we sorting by the same column we were sorting by previously?
			if (sorter.ColumnIndex == e.Column)
			{
				this.Sorting = (this.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
			}
			else
			{
				// we are sorting by a different column, start by sorting ascending
				this.Sorting = SortOrder.Ascending;
				sorter.ColumnIndex = e.Column;
				// Repaints the headers so the arrow moves off the old column.
				Refresh();
			}

			Sort();
		}

		#region owner drawing

		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			// Rows and cells use default drawing; only headers are drawn here.
			e.DrawDefault = true;
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			e.DrawDefault = true;
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawBackground();

			e.DrawText();

			// The arrow appears only on the sorted column, and not at all while Sorting is None.
			// The cast requires the sorter to be this control's own type.
			if (Sorting != SortOrder.None && e.Header.Index == ((CfmListOfStudiesItemSorter)ListViewItemSorter).ColumnIndex)
			{
				Image img = (Sorting == SortOrder.Ascending ? CfmUI.Properties.Resources.sorting_ascending : CfmUI.Properties.Resources.sorting_descending);

				// Centres the arrow horizontally at the header's top edge; for example, a
				// 220-pixel header and a 16-pixel image put it 102 pixels from the left.
				Rectangle r = new Rectangle(e.Bounds.Left + (e.Bounds.Width - img.Width) / 2, e.Bounds.Top, img.Width, img.Height);

				e.Graphics.DrawImage(img, r);
			}
		}

		#endregion owner drawing

		#endregion public

		#region Initialization

		/// <summary>
		/// Releases the components owned by the control
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the four image lists created in InitializeComponent, so disposing it
			// releases them.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initializes events and event handlers
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmListOfStudies));
			this.connectionStateImages = new System.Windows.Forms.ImageList(this.components);
			this.progressImages = new System.Windows.Forms.ImageList(this.components);
			this.archivingStateImages = new System.Windows.Forms.ImageList(this.components);
			this.imageListSize = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// connectionStateImages
			// 
			this.connectionStateImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("connectionStateImages.ImageStream")));
			this.connectionStateImages.TransparentColor = System.Drawing.Color.Transparent;
			this.connectionStateImages.Images.SetKeyName(0, "connection_state_noconnections.png");
			this.connectionStateImages.Images.SetKeyName(1, "connection_state_exportconnection.png");
			this.connectionStateImages.Images.SetKeyName(2, "connection_state_reviewconnection.png");
			this.connectionStateImages.Images.SetKeyName(3, "connection_state_writerconnection.png");
			this.connectionStateImages.Images.SetKeyName(4, "connection_state_archiverconnection.png");
			this.connectionStateImages.Images.SetKeyName(5, "connection_state_prohibitedcombination.png");
			// 
			// archivingStateImages
			// 
			this.archivingStateImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("archivingStateImages.ImageStream")));
			this.archivingStateImages.TransparentColor = System.Drawing.Color.Transparent;
			this.archivingStateImages.Images.SetKeyName(0, "archiving_state_n.png");
			this.archivingStateImages.Images.SetKeyName(1, "archiving_state_q.png");
			this.archivingStateImages.Images.SetKeyName(2, "archiving_state_p.png");
			this.archivingStateImages.Images.SetKeyName(3, "archiving_state_a.png");
			this.archivingStateImages.Images.SetKeyName(4, "archiving_state_d.png");
			// 
			// progressImages
			// 
			this.progressImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("progressImages.ImageStream")));
			this.progressImages.TransparentColor = System.Drawing.Color.Transparent;
			this.progressImages.Images.SetKeyName(0, "checkbutton_unchecked.png");
			this.progressImages.Images.SetKeyName(1, "check_16x16.png");
			this.progressImages.Images.SetKeyName(2, "warning_48X48.png");
			this.progressImages.Images.SetKeyName(3, "error_16x16.png");
			// 
			// imageListSize
			// 
			this.imageListSize.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			// the image height determines the row height of the list
			this.imageListSize.ImageSize = new System.Drawing.Size(1, 30);	
			this.imageListSize.TransparentColor = System.Drawing.Color.Transparent;
			
			this.SmallImageList = this.imageListSize;
			this.View = System.Windows.Forms.View.Details;
			this.ResumeLayout(false);

		}
		#endregion Initialization
	}
}
