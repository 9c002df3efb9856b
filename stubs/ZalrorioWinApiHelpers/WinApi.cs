// Stand-in for the outside Win API helper library's WinApi class: only the members the project
// calls, answered from the managed runtime (Windows Forms, System.Drawing) instead of user32/gdi32
// and kernel32, so they also work where those libraries do not exist.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ZalrorioWinApiHelpers
{
    public static class WinApi
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEMTIME
        {
            public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class POINT
        {
            public int X, Y;
        }

        private static readonly Dictionary<IntPtr, Point> viewportOrigins = new Dictionary<IntPtr, Point>();

        /// <summary>Identifier of the calling thread (used in log lines).</summary>
        public static int GetCurrentThreadId()
        {
            return Thread.CurrentThread.ManagedThreadId;
        }

        public static int GetLastError()
        {
            return Marshal.GetLastWin32Error();
        }

        /// <summary>The local date and time.</summary>
        public static void GetLocalTime(ref SYSTEMTIME time)
        {
            DateTime now = DateTime.Now;
            time.wYear = (ushort)now.Year; time.wMonth = (ushort)now.Month; time.wDayOfWeek = (ushort)now.DayOfWeek;
            time.wDay = (ushort)now.Day; time.wHour = (ushort)now.Hour; time.wMinute = (ushort)now.Minute;
            time.wSecond = (ushort)now.Second; time.wMilliseconds = (ushort)now.Millisecond;
        }

        /// <summary>Sets where (0,0) of later drawing into the device context lands; the previous
        /// origin goes into previous when it is given. Returns non-zero on success.</summary>
        public static int SetViewportOrgEx(IntPtr hdc, int x, int y, POINT previous)
        {
            lock (viewportOrigins)
            {
                Point old;
                viewportOrigins.TryGetValue(hdc, out old);
                if (previous != null) { previous.X = old.X; previous.Y = old.Y; }
                if (x == 0 && y == 0) viewportOrigins.Remove(hdc); else viewportOrigins[hdc] = new Point(x, y);
            }
            return 1;
        }

        /// <summary>Scrolls a window's contents; here the window is simply repainted whole.</summary>
        public static bool ScrollWindow(IntPtr hWnd, int dx, int dy, int rect, int clipRect)
        {
            Control c = Control.FromHandle(hWnd);
            if (c == null) return false;
            c.Invalidate();
            return true;
        }

        /// <summary>The caret (focused item) index of a list box (LB_GETCARETINDEX), read from the
        /// Windows Forms list box itself; 0 for other messages.</summary>
        public static IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            var listBox = Control.FromHandle(hWnd) as ListBox;
            if (msg != (uint)WParamWindowMessage.LB_GETCARETINDEX || listBox == null) return IntPtr.Zero;
            PropertyInfo focused = typeof(ListBox).GetProperty("FocusedItem", BindingFlags.Instance | BindingFlags.NonPublic);
            object index = focused != null ? focused.GetValue(listBox, null) : null;
            return (IntPtr)Math.Max(0, index is int ? (int)index : listBox.SelectedIndex);
        }

        /// <summary>WM_PRINT: draws the window (with its children) into the device context wParam
        /// at the origin set by SetViewportOrgEx.</summary>
        public static IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, int lParam)
        {
            Control c = Control.FromHandle(hWnd.Handle);
            if (msg != NativeMethods.WM_PRINT || c == null || c.Width <= 0 || c.Height <= 0) return IntPtr.Zero;
            Point origin;
            lock (viewportOrigins) viewportOrigins.TryGetValue(wParam, out origin);
            using (var image = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(image, new Rectangle(0, 0, c.Width, c.Height));
                using (Graphics g = Graphics.FromHdc(wParam)) g.DrawImageUnscaled(image, origin);
            }
            return IntPtr.Zero;
        }
    }

    /// <summary>Window message numbers and WM_PRINT flags the project passes.</summary>
    public static class NativeMethods
    {
        public const int WM_PRINT = 0x0317;
        public const int PRF_CHECKVISIBLE = 0x01, PRF_NONCLIENT = 0x02, PRF_CLIENT = 0x04, PRF_ERASEBKGND = 0x08, PRF_CHILDREN = 0x10;
    }

    /// <summary>List box messages.</summary>
    public enum WParamWindowMessage
    {
        LB_GETCARETINDEX = 0x019F
    }
}
