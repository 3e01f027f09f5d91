/*
 * Starts a local FTP server as a python3 child process for tests, and returns only once the server
 * accepts TCP connections. The constructor picks a free port, launches either the plain pyftpdlib
 * module or the throttled script, then polls the port. Dispose kills the process and waits for it
 * to exit.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CANvas.Tests
{
    /// <summary>
    /// Debian's pyftpdlib serving a folder on 127.0.0.1 at a free port, to one user who may write;
    /// stopped on Dispose. Given bytes per second, it sends files no faster, as over a slow link.
    /// </summary>
    internal sealed class FtpServer : IDisposable
    {
        /// <summary>
        /// Run with -c, so sys.argv[1] to sys.argv[5] are port, root, user, password and write
        /// limit, in the order the constructor passes them.
        /// </summary>
        private const string Throttled = "import sys; from pyftpdlib import authorizers, handlers, servers; a = authorizers.DummyAuthorizer(); "
            + "a.add_user(sys.argv[3], sys.argv[4], sys.argv[2], perm='elradfmwMT'); handlers.ThrottledDTPHandler.write_limit = int(sys.argv[5]); "
            + "handlers.FTPHandler.authorizer = a; handlers.FTPHandler.dtp_handler = handlers.ThrottledDTPHandler; "
            + "servers.FTPServer(('127.0.0.1', int(sys.argv[1])), handlers.FTPHandler).serve_forever()";

        private readonly Process process;

        public string Address { get; }

        public FtpServer(string root, string user, string password, int bytesPerSecond = 0)
        {
            // Port 0 makes the OS pick a free port. The listener is stopped so the server can bind
            // that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Address = "127.0.0.1:" + port;

            // With bytesPerSecond 0 the module runs unthrottled, with -w to allow writes.
            // Otherwise the throttled script runs.
            process = Process.Start(new ProcessStartInfo("/usr/bin/python3", bytesPerSecond == 0 ? $"-m pyftpdlib -i 127.0.0.1 -p {port} -w -d \"{root}\" -u {user} -P {password}"
                : $"-c \"{Throttled}\" {port} \"{root}\" {user} {password} {bytesPerSecond}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // Both redirected streams are read asynchronously, so the child cannot block on a full
            // pipe.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Tries up to 100 times, 100 ms apart (about 10 seconds), until a connect succeeds;
            // the test connection is closed at once.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // A constructor that throws leaves no object to dispose, so the process is stopped
            // here.
            Dispose();
            throw new InvalidOperationException("The FTP server did not start on " + Address);
        }

        public void Dispose()
        {
            // Kills the process only if it is still running; WaitForExit makes sure it has ended
            // before the handle is released.
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            process.Dispose();
        }
    }
}
