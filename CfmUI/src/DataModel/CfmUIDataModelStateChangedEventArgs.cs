namespace CfmUI.DataModel
{
    using System;

    /// <summary>
    /// Defines the event arguments for the CFM UI data model state changes event,
    /// which is fired whenever the amount of stream data loaded for the current
    /// data source is modified.
    /// </summary>
    public class CfmUIDataModelStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Denotes that the underlying datamodel is empty.
        /// </summary>
        public readonly bool IsDataModelEmpty;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CfmUIDataModelStateChangedEventArgs(bool isDataModelEmpty)
        {
            // True when no stream data remains loaded for the current data source, false once any
            // is present; fixed for the lifetime of the event args.
            IsDataModelEmpty = isDataModelEmpty;
        }
    }
}
