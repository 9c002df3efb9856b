using System;
using System.Windows.Forms;
using CfmShared.Data;

namespace CfmUI.DataModel
{
    /// <summary>
    /// Base class for all discrete stream envelopes which are to wrap something deriving from CfmStreamDiscrete
    /// </summary>
    public abstract class CfmDiscreteStreamElementEnvelope
    {
        public abstract void MeasureListboxItem(MeasureItemEventArgs e, ListBox control);
       
        public abstract void DrawListboxItem(DrawItemEventArgs e, ListBox control);

        public CfmStreamDiscrete DataRoot { get; protected set; }

        public CfmDiscreteStreamElementEnvelope(CfmStreamDiscrete element)
        {
            this.DataRoot = element;
        }
        /// <summary>
        /// This is useful to update envelope previously created for playback specifically
        /// after exporting new sweeps as those are updated Going live we have to use the same envelopes 
        /// which were crated for playback to avoid UI flickering in case there is selected envelope
        /// </summary>
        /// <param name="element">An updated element which has to have the same <see cref="Guid"/> as origunually (before reset) passed into one of constructors, otherwise <see cref="ApplicationException" /> will be thrown</param>
        /// <exception cref="ApplicationException"></exception>
        public void ResetDataRoot(CfmStreamDiscrete element)
        {
            // Only an element with the same Guid can replace the wrapped one, so envelopes keep
            // their identity when the data is refreshed.
            if (Guid != element.Guid)
                throw new ApplicationException(
                    "Attempt was made to reset data root of CfmDiscreteStreamElementEnvelope while guids of old and new data roots missmatch");

            DataRoot = element;
        }

        /// <summary>
        /// The identity comes from the wrapped element, so it throws if DataRoot is null.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return (DataRoot.Guid);
            }
        }

    }
}
