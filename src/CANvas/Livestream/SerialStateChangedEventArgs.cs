using System;

namespace CANvas.Livestream
{
    public class SerialStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Pairs the kind of change with the device it concerns; neither argument is checked for
        /// null.
        /// </summary>
        public SerialStateChangedEventArgs(SerialStateChange state, SerialDevice device)
        {
            this.State = state;
            this.Device = device;
        }

        /// <summary>
        /// Serial device affected by state change
        /// </summary>
        public SerialDevice Device { get; private set; }

        /// <summary>
        /// Kind of state change
        /// </summary>
        public SerialStateChange State { get; private set; }
    }
}
