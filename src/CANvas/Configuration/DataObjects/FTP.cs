/*
 * FTP options. They start disabled, with the root directory "/" and placeholder values for the
 * host and login.
 */
namespace CANvas.Configuration.DataObjects
{
    public class FTP
    {
        public bool Enabled { get; set; } = false;
        public string Hostname { get; set; } = "192.168.1.1";
        public string Directory { get; set; } = "/";
        public string Username { get; set; } = "user";
        public string Password { get; set; } =  "12345678";
    }
}
