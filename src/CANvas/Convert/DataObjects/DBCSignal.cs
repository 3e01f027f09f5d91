/*
 * Keeps named attribute values in a dictionary, accessed through an indexer.
 */
using System;
using System.Collections.Generic;

namespace CANvas.Convert.DataObjects
{
    public class DBCSignal
    {
        public Dictionary<string, object> Properties { get; set; } = new Dictionary<string, object>();

        public object this[string name]
        {
            get
            {
                // Missing names yield null rather than throwing; setting overwrites any existing
                // entry.
                if (Properties.ContainsKey(name))
                {
                    return Properties[name];
                }

                return null;
            }

            set
            {
                Properties[name] = value;
            }
        }
    }
}
