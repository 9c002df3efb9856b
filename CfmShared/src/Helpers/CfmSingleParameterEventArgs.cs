using System;

namespace CfmShared.Helpers
{
    /// <summary>
    /// Event data carrying one value and a short description of the event.
    /// </summary>
    public class CfmSingleParameterEventArgs<T> : EventArgs
    {
        public T Parameter { get; private set; }
        public string Description { get; private set; }

        public CfmSingleParameterEventArgs(T parameter, string description)
        {
            Parameter = parameter;
            Description = description;
        }

        /// <summary>
        /// Raises the event when it has handlers.
        /// </summary>
        public static void Fire(EventHandler<CfmSingleParameterEventArgs<T>> handler, object sender, T parameter, string description)
        {
            if (handler != null) handler(sender, new CfmSingleParameterEventArgs<T>(parameter, description));
        }
    }
}
