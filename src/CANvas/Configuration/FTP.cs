/*
 * Holds FTP connection settings as plain strings: host, directory, user name and password, with
 * the feature off by default.
 */
namespace CANvas.Configuration
{
    public class FTP
    {
        public bool Enabled { get; set; }
        public string Hostname { get; set; } = "192.168.1.1";
        public string Directory { get; set; } = "/";
        public string Username { get; set; } = "user";
        public string Password { get; set; } = "12345678";
    }
}
