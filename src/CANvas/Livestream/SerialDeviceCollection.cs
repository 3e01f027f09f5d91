/*
 * Keeps serial devices in an observable collection and adds lookup and removal by device Name, so
 * changes still raise the collection's change notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace CANvas.Livestream
{
    public class SerialDeviceCollection : ObservableCollection<SerialDevice>
    {
        public bool Contains(String name)
        {
            return this.AsQueryable().Any(d => d.Name == name);
        }

        public Boolean Remove(String name)
        {
            // Search by name
            var device = (from c in this.AsQueryable()
                          where c.Name == name
                          select c).FirstOrDefault();

            // Returns false when no device has the name; if names repeat, only the first match is
            // removed.
            return device != null && base.Remove(device);
        }
    }
}
