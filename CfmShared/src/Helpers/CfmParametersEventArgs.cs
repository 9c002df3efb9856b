using System;

namespace CfmShared.Helpers
{
    /// <summary>
    /// Event data carrying two values, each with a short description.
    /// </summary>
    public class CfmTwoParametersEventArgs<T1, T2> : EventArgs
    {
        public T1 Parameter1 { get; private set; }

        public string Description1 { get; private set; }

        public T2 Parameter2 { get; private set; }

        public string Description2 { get; private set; }

        public CfmTwoParametersEventArgs(T1 parameter1, string description1, T2 parameter2, string description2)
        {
            Parameter1 = parameter1;
            Description1 = description1;
            Parameter2 = parameter2;
            Description2 = description2;
        }

        /// <summary>
        /// Raises the event when it has handlers.
        /// </summary>
        public static void Fire(EventHandler<CfmTwoParametersEventArgs<T1, T2>> handler, object sender,
            T1 parameter1, string description1, T2 parameter2, string description2)
        {
            if (handler != null) handler(sender, new CfmTwoParametersEventArgs<T1, T2>(parameter1, description1, parameter2, description2));
        }
    }

    /// <summary>
    /// Raises a plain event.
    /// </summary>
    public static class CfmNoParametersEventArgs
    {
        public static void Fire(EventHandler handler, object sender)
        {
            if (handler != null) handler(sender, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Custom events a task button raises besides Click.
    /// </summary>
    public enum buttonCustomEvent
    {
        PressedButtonHold
    }
}
