/*
 * An observable list of USB volumes that raises change notifications on each add or removal.
 */
using System.Collections.ObjectModel;

namespace CANvas.Utilities.UsbManager.DataObjects
{
    public class UsbDiskCollection : ObservableCollection<UsbDisk>
    {
    }
}
