/*
 * Plain data object holding two settable strings, a disk name and firmware version.
 */
namespace CANvas.Configuration.DataObjects {
    public class CANLoggerMSD {
        public string DiskName {
            get;
            set;
        }

        public string FirmwareVersion {
            get;
            set;
        }
    }
}
