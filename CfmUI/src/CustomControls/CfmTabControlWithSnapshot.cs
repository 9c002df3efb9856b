/*
 * A multi-pane control that can render one of its pages into a shared bitmap for the snapshot
 * mechanism, and keeps every page sized like the selected one.
 */
using System;
using RENTAVIA.WinForms.MultiPanel;
using System.Drawing;
using CfmUI.DataModel;
using System.Windows.Forms;

namespace CfmUI.CustomControls
{
    public class CfmTabControlWithSnapshot : MultiPaneControl, ICfmSnapshot
    {
        /// <summary>
        /// The target area is painted with the parent's back colour first, even when param is not a
        /// page; the page is then drawn with its bounds shifted into the target, e.g. a page at
        /// (0,24) and a target at (100,50) give (100,74).
        /// </summary>
        public void TakeSnapshot(Bitmap canvas, Rectangle targetBounds, object param)
        {
            using (Graphics g = Graphics.FromImage(canvas))
            using (Brush backgroundBrush = new SolidBrush(Parent.BackColor))
                g.FillRectangle(backgroundBrush, targetBounds);

            MultiPanePage panelPage = param as MultiPanePage;
            if (panelPage == null) return;

            Rectangle panelPageBounds = panelPage.Bounds;
            panelPageBounds.Offset(targetBounds.Location);
            CfmSnapshot.SnapshotOfControl(panelPage, canvas, panelPageBounds, param);
        }

        public Size MeasureSnapshot(object param)
        {
            // The whole control's size is returned whatever param is, so the page's own size is
            // not measured.
            return Size;
        }

        public bool CanTakeSnapshot(object param)
        {
            MultiPanePage panelPage = param as MultiPanePage;

            if (panelPage == null) return false;

            return panelPage.IsHandleCreated;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            foreach (MultiPanePage page in this.Controls)
            {
                if (page != SelectedPage)
                    page.Size = SelectedPage.Size;
            }
        }

    }
}
