// Stand-in for the outside Win API helper library's WinApi class: only the members the project calls,
// answered from the managed runtime instead of kernel32.
using System.Threading;

namespace ZalrorioWinApiHelpers
{
    public static class WinApi
    {
        /// <summary>Identifier of the calling thread (used in log lines).</summary>
        public static int GetCurrentThreadId()
        {
            return Thread.CurrentThread.ManagedThreadId;
        }
    }
}
