/*
 * Shows one discrete stream of the state controller's data model as an owner-drawn list beside a
 * vertical timeline, with a custom slider standing in for the scrollbar. Assigning StateController
 * loads the stream named by TargetStreamId, binds it to the listbox and subscribes to data-model
 * events: element creation or deletion in that stream reloads the list, while element changes only
 * repaint. Each row is measured and drawn by the envelope at its index, and the listbox's
 * ItemsViewChanged event resyncs the timeline and the slider range. Slider moves and paging set
 * the listbox TopIndex, and a user selection moves the controller to the item's caret position.
 */
using System.Windows.Forms;
using CfmShared.Helpers;
using CfmUI.CustomControls;
using CfmUI.Containers;
using CfmUI.DataModel;
using CfmUI.StateMachine;
using System.ComponentModel;
using System.Collections.Generic;
using NLog;
using ZalrorioWinApiHelpers;
using System;
using RENTAVIA.WinForms.ColorSlider;
using System.Security;
using System.Runtime.CompilerServices;
namespace CfmUI {
	public partial class CfmDiscreteElementsList : UserControl, ICfmUIStateControllerHolder {
		//Logging:
		private static readonly Logger log = LogManager.GetCurrentClassLogger();

		#region Fields

		/// <summary>
		/// Height of the last row reported by MeasureItem; it stays 0 until a row is measured, and
		/// both paging handlers do nothing while it is 0.
		/// </summary>
		private int listBoxItemHeight = 0;
		/// <summary>
		/// Sequential elements of the target stream, also bound as listbox.DataSource, so a listbox
		/// index is an index into this list; null until a controller is assigned.
		/// </summary>
		private List<CfmDiscreteStreamElementEnvelope> dataSource;

		//DELEGATES
		//forwards the "Selected Index Changed" event from embedded listbox
		private EventHandler customSelectedIndexChanged;
		// forwards the "Click" event from the embedded listbox
		private EventHandler customClick;
		private CfmUIStateController stateController;
		#endregion

		#region Public Events

		#region Class Events

		/// <summary>
		/// Replacement for the standard "SelectedIndexChanged" event
		/// </summary>
		[Browsable(true)]
		public event EventHandler SelectedIndexChanged { [MethodImpl(MethodImplOptions.Synchronized)] add { customSelectedIndexChanged += value; } [MethodImpl(MethodImplOptions.Synchronized)] remove { customSelectedIndexChanged -= value; } }

		/// <summary>
		///	Replacement for the standard "Click" event
		/// </summary>
		[Browsable(true)]
		public event EventHandler ItemClick { [MethodImpl(MethodImplOptions.Synchronized)] add { customClick += value; } [MethodImpl(MethodImplOptions.Synchronized)] remove { customClick -= value; } }

		#endregion Class Events

		#endregion Public Events

		#region Public Methods

		/// <summary>
		/// Default constructor
		/// </summary>
		public CfmDiscreteElementsList() {

			// Initializes Visual Controls
			InitializeComponent();
		}

		#endregion Public Methods

		#region Public Properties

		#region Class Properties

		[Browsable(false)]
		//The same as listBox.SelectedItem
		public object SelectedItem {
			get { return (listbox.SelectedItem); }
			set { listbox.SelectedItem = value; }
		}

		[Browsable(false)]
		// For setting items to seek inside data view avoiding
		// multidata direct manipulation by side code
		public object FirstVisibleItem {
			// The value is cast to an envelope only when the list is non-empty; if the list is
			// null, empty or lacks the item, -1 is passed to TopIndex unchanged.
			set {
				int index = -1;
				if (dataSource != null && dataSource.Count > 0) {
					index = dataSource.IndexOf((CfmDiscreteStreamElementEnvelope)value);
				}
				listbox.TopIndex = index;
			}
		}

		[Browsable(false)]
		//The same as listBox.SelectedItems
		public ListBox.SelectedObjectCollection SelectedItems { get { return listbox.SelectedItems; } }

		[Browsable(false)]
		//The same as listBox.SelectedIndices
		public ListBox.SelectedIndexCollection SelectedIndices { get { return listbox.SelectedIndices; } }

		[Browsable(false)]
		//The same as listBox.Items
		public ListBox.ObjectCollection Items { get { return listbox.Items; } }

		/// <summary>
		/// <see cref="ListBox.HorizontalScrollbar"/>
		/// </summary>
		/// <seealso cref="ListBox.HorizontalScrollbar"/>
		[Browsable(true)]
		[Category("Layout")]
		public bool HorizontalScrollbar {
			get { return listbox.HorizontalScrollbar; }
			set { listbox.HorizontalScrollbar = value; }
		}

		/// <summary>
		/// <see cref="ListBox.SelectionMode"/>
		/// </summary>
		/// <seealso cref="ListBox.SelectionMode"/>
		[Browsable(true)]
		[Category("Behavior")]
		public SelectionMode SelectionMode {
			get { return listbox.SelectionMode; }
			set { listbox.SelectionMode = value; }
		}

		[Category("Appearance"), Browsable(true)]
		public string TargetStreamId { get; set; }

		#endregion Class Properties

		#endregion Public Properties

		#region Class Event Handlers
		#region DiscreteItems ListBox Events Handlers
		/// <summary>
		/// Row height comes from the envelope. e.ItemHeight is stored even when no envelope
		/// matches, so paging uses whatever height was measured last as if every row had it.
		/// </summary>
		private void discreteItems_MeasureItem(object sender, MeasureItemEventArgs e) {
			var itemRepresentation = GetItemByIndex(e.Index);
			if (itemRepresentation != null) {
				itemRepresentation.MeasureListboxItem(e, listbox);
			}
			this.listBoxItemHeight = e.ItemHeight;
		}

		/// <summary>
		/// Nothing is painted, not even the background, for an index outside the data, such as -1.
		/// </summary>
		private void discreteItems_DrawItem(object sender, DrawItemEventArgs e) {
			var itemRepresentation = GetItemByIndex(e.Index);
			if (itemRepresentation != null) {
				e.DrawBackground();
				itemRepresentation.DrawListboxItem(e, listbox);
				e.DrawFocusRectangle();
			}
		}

		/// <summary>
		/// Returns null for a missing list or an index outside 0..Count-1, so the drawing handlers
		/// can pass through any index the listbox reports.
		/// </summary>
		protected CfmDiscreteStreamElementEnvelope GetItemByIndex(int index) {
			CfmDiscreteStreamElementEnvelope retV = null;
			if (dataSource != null && index >= 0 && index < dataSource.Count) {
				retV = dataSource[index];
			}
			return retV;
		}
		#endregion DiscreteItems ListBox Events Handlers

		#region ZalrorioCfmDataModel Controller Events
		/// <summary>
		/// Tag is false while the list is rebound and the old selection reapplied, so
		/// listbox_SelectedIndexChanged does not recenter the controller for these programmatic
		/// selection changes.
		/// </summary>
		private void RefreshData() {
			if (stateController.Data != null) {
				var saveSelected = listbox.SelectedItem as CfmDiscreteStreamElementEnvelope;
				dataSource = stateController.Data.Timeline.DiscreteStreams[TargetStreamId]
					.GetSequential();
				listbox.Tag = false;
				listbox.DataSource = this.dataSource;
				listbox.SelectedItem = saveSelected;
				listbox.Tag = true;
				verticalTimeLine.Refresh();
			}
		}

		private void dataModel_DiscreteStreamElementCreated(object sender, CfmSingleParameterEventArgs<
			Dictionary<string, object>> e) {
			// The event parameter is keyed by stream id; events for other streams are ignored.
			if (e.Parameter.ContainsKey(this.TargetStreamId)) {
				RefreshData();
			}
		}

		private void dataModel_DiscreteStreamElementChanged(object sender, CfmSingleParameterEventArgs<
			Dictionary<string, object>> e) {
			if (e.Parameter.ContainsKey(this.TargetStreamId)) {
				// Only a repaint is needed because the list's membership is unchanged.
				this.Refresh();
			}
		}

		private void dataModel_DiscreteStreamElementDeleted(object sender, CfmSingleParameterEventArgs<
			Dictionary<string, object>> e) {
			if (e.Parameter.ContainsKey(this.TargetStreamId)) {
				RefreshData();
			}
		}

		/// <summary>
		/// The slider range is 0 to the item count and its value follows TopIndex; for example, 120
		/// items with TopIndex 30 give Maximum 120 and Value 30.
		/// </summary>
		private void listbox_ItemsViewChanged(object sender, EventArgs e) {
			verticalTimeLine.UpdateView(this.StateController.Data, listbox);
			scrollBarCustom.Minimum = 0;
			scrollBarCustom.Maximum = listbox.Items.Count;
			scrollBarCustom.MouseWheelBarPartitions = listbox.Items.Count;
			scrollBarCustom.Value = listbox.TopIndex;
		}

		#endregion ZalrorioCfmDataModel Controller Events
		#region Custom Event Handlers
		private void listbox_SelectedIndexChanged(object sender, EventArgs e) {
			// StateController is tested first, so the Tag unboxing only runs after the controller
			// setter has stored a bool in Tag.
			if (StateController != null && listbox.SelectedIndex != -1 && (bool)listbox.Tag) {
				ListboxSelectedItemChanged();
			}
			// Forwards the event to the external handler
			try {
				// LB_GETCARETINDEX gives the item holding the focus caret, which in
				// multi-selection modes is the item just toggled; any exception from the query or
				// the forwarded handler is swallowed.
				var currentIndex = (int)WinApi.SendMessage(listbox.Handle, (uint)WParamWindowMessage.LB_GETCARETINDEX,
					IntPtr.Zero, IntPtr.Zero);
				if (customSelectedIndexChanged != null) {
					customSelectedIndexChanged(sender, new EventArgsIndex(currentIndex, listbox.GetSelected(currentIndex)));
				}
			} catch { }
		}

		/// <summary>
		/// Expects the selected item to be a CfmDiscreteStreamElementEnvelopeTimeline; the cast
		/// throws for any other envelope type.
		/// </summary>
		protected virtual void ListboxSelectedItemChanged() {
			StateController.CenterPixel(
				((CfmDiscreteStreamElementEnvelopeTimeline)listbox.SelectedItem).CorrespondingCaretPosition);
		}

		private void listbox_Click(object sender, EventArgs e) {
			// Forwards the event to the external handler
			if (customClick != null) {
				customClick(sender, e);
			}
		}

		private void dataModel_ViewportPositionChanged(object sender, CfmSingleParameterEventArgs<int> e) {
			verticalTimeLine.UpdateTimeline(this.StateController.Data);
		}
		#endregion Custom Event Handlers

		#region ICfmUIStateControllerHolder
		public CfmUIStateController StateController {
			set {
				stateController = value;

				// The stream is looked up by TargetStreamId at this moment, so that id has to be
				// set before the controller is assigned.
				if (stateController != null) {
					this.dataSource = stateController.Data.Timeline.DiscreteStreams[TargetStreamId].GetSequential();
					listbox.Tag = false;
					listbox.DataSource = dataSource;
					listbox.SelectedIndex = -1;
					listbox.Tag = true;

					// The list is bound before the handlers are attached, so the initial load does
					// not go through the data-model event handlers.
					listbox.ItemsViewChanged += listbox_ItemsViewChanged;

					stateController.Data.DiscreteStreamElementCreated += dataModel_DiscreteStreamElementCreated;
					stateController.Data.DiscreteStreamElementChanged += dataModel_DiscreteStreamElementChanged;
					stateController.Data.DiscreteStreamElementDeleted += dataModel_DiscreteStreamElementDeleted;
					stateController.Data.ViewportPositionChanged += dataModel_ViewportPositionChanged;
				}
			}
			get { return stateController; }
		}
		#endregion ICfmUIStateControllerHolder

		/// <summary>
		/// Changing TopIndex raises ItemsViewChanged, which writes TopIndex back to the slider
		/// value.
		/// </summary>
		private void scrollBarCustom_ValueChanged(object sender, EventArgs e) {
			listbox.TopIndex = scrollBarCustom.Value;
		}

		/// <summary>
		/// Pages down by one screen plus one row: with a height of 290 and 16-pixel rows, 18 rows
		/// fit, so TopIndex 10 becomes 29, capped at the item count.
		/// </summary>
		private void scrollBarCustom_PageHigherValue(object sender, EventArgs e) {
			if (listBoxItemHeight <= 0) return;
			var visibleItems = listbox.Height / listBoxItemHeight;
			var maxTopIndex = listbox.TopIndex + visibleItems + 1;
			if (maxTopIndex > listbox.Items.Count) maxTopIndex = listbox.Items.Count;
			scrollBarCustom.Value = maxTopIndex;
		}

		/// <summary>
		/// Mirror of paging down: TopIndex 40 with 18 visible rows becomes 21, and results below 0
		/// are clamped to 0.
		/// </summary>
		private void scrollBarCustom_PageLowerValue(object sender, EventArgs e) {
			if (listBoxItemHeight <= 0) return;
			var visibleItems = listbox.Height / listBoxItemHeight;
			var maxTopIndex = listbox.TopIndex - visibleItems - 1;
			if (maxTopIndex < 0) maxTopIndex = 0;
			scrollBarCustom.Value = maxTopIndex;
		}
		#endregion Class Event Handlers
	}
}
