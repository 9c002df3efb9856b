/*
 * Event data holding an integer index and a selected flag, both fixed when constructed.
 */
using System;

namespace CfmUI.Containers
{
    public class EventArgsIndex : EventArgs
    {
        public readonly int index;
        public readonly bool selected;

        public EventArgsIndex(int index, bool selected)
        {
            this.index = index;
            this.selected = selected;
        }
    }
}
