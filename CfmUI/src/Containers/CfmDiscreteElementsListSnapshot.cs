/*
 * A discrete-elements list that, when a snapshot envelope is selected, moves the shared state
 * controller to the position recorded with that element.
 */
using NLog;

namespace CfmUI.Containers
{
    /// <summary>
    /// Defines a customeized <see cref="CfmDiscreteElementsList"/> for snapshot tracking.
    /// </summary>
    internal class CfmDiscreteElementsListSnapshot : CfmDiscreteElementsList
    {
        static readonly Logger log = LogManager.GetCurrentClassLogger();

        public CfmDiscreteElementsListSnapshot()
        {
        }

        protected override void ListboxSelectedItemChanged()
        {
            // Selecting any other item type does nothing.
            if (listbox.SelectedItem is CfmUI.DataModel.CfmDiscreteStreamElementEnvelopeSnapshot)
            {
                CfmUI.DataModel.CfmDiscreteStreamElementEnvelopeSnapshot selectedElement = listbox.SelectedItem as CfmUI.DataModel.CfmDiscreteStreamElementEnvelopeSnapshot;

                // The view is moved to the element's position first, then the caret is placed at
                // the pixel stored in the snapshot data.
                StateController.MoveToPixel(true, selectedElement.CorrespondingCaretPosition, false);
                StateController.TryToSetCaret(true, selectedElement.Data.SnapshotData.CaretPixelPosition);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "CfmDiscreteElementsListSnapshot";
            this.ResumeLayout(false);
        }
    }
}
