/*
 * Carries the input and output paths of one converted file as event data; both are set once in the
 * constructor and read-only to other code.
 */
using System;

namespace CANvas.Convert
{
    public class ConversionEventArgs : EventArgs
    {
        public string FileFullInputPath { get; private set; }
        public string FileFullOutputPath { get; private set; }

        public ConversionEventArgs(string fileFullInputPath, string fileFullOutputPath)
        {
            FileFullInputPath = fileFullInputPath;
            FileFullOutputPath = fileFullOutputPath;
        }
    }
}
