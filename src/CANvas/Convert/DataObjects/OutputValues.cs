/*
 * Plain record of an output's name, path and 64-bit size.
 */
using System;

namespace CANvas.Convert.DataObjects
{
    public class OutputValues
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public Int64 FileSize { get; set; } 
    }
}
