/*
 * Renders WinForms controls into a bitmap by sending each window a WM_PRINT message aimed at a
 * device context taken from that bitmap. A control that implements ICfmSnapshot handles all three
 * steps itself: saying whether a snapshot is possible, reporting its size, and drawing it. For
 * other controls, the static helpers fall back to whether the window handle exists, to the
 * control's Size, and to DrawControl. DrawControl moves the viewport origin to the target
 * rectangle before the print and restores it afterwards. SnapshotOfControl walks the child tree
 * itself, so each child in turn can use its own ICfmSnapshot drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using NLog;

using ZalrorioWinApiHelpers;
using CfmUI.DataModel;

namespace CfmUI
{
    internal class CfmSnapshot
    {
        #region Static fields

        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        #endregion

        #region Static and Public methods

        /// <summary>
        /// Without ICfmSnapshot, the answer is whether a window handle exists. DrawControl only
        /// logs an error and draws nothing for a control that has no handle.
        /// </summary>
        public static bool CanTakeSnapshot(Control target, object param)
        {
            if (target == null)
            {
                throw new ArgumentNullException();
            }

            ICfmSnapshot cfmSnapshot = target as ICfmSnapshot;
            if (cfmSnapshot != null)
            {
                return cfmSnapshot.CanTakeSnapshot(param);
            }

            return target.IsHandleCreated;
        }

        /// <summary>
        /// A plain control reports its current Size, which includes any border, so it matches what
        /// WM_PRINT with PRF_NONCLIENT draws.
        /// </summary>
        public static Size MeasureSnapshot(Control target, object param)
        {
            if (target == null)
            {
                throw new ArgumentNullException();
            }

            ICfmSnapshot cfmSnapshot = target as ICfmSnapshot;
            if (cfmSnapshot != null)
            {
                return cfmSnapshot.MeasureSnapshot(param);
            }

            return target.Size;
        }

        public static void SnapshotOfControl(Control target, Bitmap canvas, Rectangle targetBounds, object param)
        {
            if (target == null || canvas == null || targetBounds.IsEmpty)
            {
                throw new ArgumentNullException();
            }

            ICfmSnapshot cfmSnapshot = target as ICfmSnapshot;
            if (cfmSnapshot != null)
            {
                cfmSnapshot.TakeSnapshot(canvas, targetBounds, param);
                return;
            }

            // draw the control itself.
            DrawControl(target, canvas, targetBounds, 
                    (int)(NativeMethods.PRF_NONCLIENT | NativeMethods.PRF_CLIENT));

            // Children are drawn by recursion instead of PRF_CHILDREN, so a child that implements
            // ICfmSnapshot renders itself. Each child's Bounds is relative to its parent, so it is
            // shifted by the parent's canvas position: a parent at (10, 20) with a child at (5, 5)
            // gives (15, 25), and deeper levels add up the same way.
            Rectangle childBound;
            foreach (Control child in target.Controls)
            {
                childBound = child.Bounds;
                childBound.Offset(targetBounds.Location);
                SnapshotOfControl(child, canvas, childBound, param);
            }
        }

        /// <summary>
        /// Draws the window and its frame only; child windows are left out.
        /// </summary>
        public static void DrawControlSelf(Control target, Bitmap canvas, Rectangle targetBounds)
        {
            DrawControl(target, canvas, targetBounds, (int)(NativeMethods.PRF_NONCLIENT | NativeMethods.PRF_CLIENT));
        }

        /// <summary>
        /// PRF_CHILDREN makes the window draw its visible children in the same WM_PRINT, so
        /// TakeSnapshot is not called on any ICfmSnapshot children.
        /// </summary>
        public static void DrawControlAll(Control target, Bitmap canvas, Rectangle targetBounds)
        {
            DrawControl(target, canvas, targetBounds,
                (int)(NativeMethods.PRF_NONCLIENT | NativeMethods.PRF_CLIENT | NativeMethods.PRF_CHILDREN));
        }

        public static void DrawControl(Control target, Bitmap canvas, Rectangle targetBounds, int drawFlags)
        {
            if (target == null || canvas == null)
            {
                throw new ArgumentNullException();
            }

            if (targetBounds.IsEmpty)
            {
                throw new ArgumentException("The targetBounds is empty.", "targetBounds");
            }

            // the control's handle must be init before it can be painted.
            if (!target.IsHandleCreated)
            {
                log.Error("DrawControl: window handle of control '{0}' is not created yet.", target.Name);
                return;
            }

            using (Graphics g = Graphics.FromImage(canvas))
            {
                IntPtr hdc = g.GetHdc();
                if (hdc != IntPtr.Zero)
                {
                    try
                    {
                        // SetViewportOrgEx writes the old origin into prevPoint so it can be
                        // restored. Moving the origin to targetBounds makes whatever the control
                        // draws at (0, 0) land at the target's top-left corner on the canvas.
                        WinApi.POINT prevPoint = new WinApi.POINT();

                        if (WinApi.SetViewportOrgEx(hdc, targetBounds.X, targetBounds.Y, prevPoint) == 0)
                        {
                            log.Error("DrawControl, SetViewportOrgEx failed, error: {0}", WinApi.GetLastError());
                            return;
                        }

                        // SendMessage is synchronous, so the control has finished painting into
                        // hdc when the call returns; drawFlags is passed as the lParam that
                        // selects the parts to draw.
                        WinApi.SendMessage(new HandleRef(target, target.Handle), NativeMethods.WM_PRINT, hdc, drawFlags);

                        if (WinApi.SetViewportOrgEx(hdc, prevPoint.X, prevPoint.Y, null) == 0)
                        {
                            log.Error("DrawControl, SetViewportOrgEx back failed, error: {0}", WinApi.GetLastError());
                            return;
                        }
                    }
                    finally
                    {
                        // This runs on the early returns too; the Graphics object cannot draw
                        // again while its hdc is held.
                        g.ReleaseHdc(hdc);
                    }
                }
            }
        }
        
        #endregion Public method

    }
}
