// Stand-in for the FTP client classes FTPclient, FTPfileInfo and FTPdirectory (outside code the
// program uses but does not hold): only the members the program calls, handing on to the FluentFTP
// package. The host is given bare or as "ftp://host", either with an optional ":port".
using System.Collections.Generic;
using System.Linq;
using FluentFTP;

namespace FTP
{
    public class FTPclient
    {
        private readonly FtpClient client;

        public FTPclient(string host, string user, string password)
        {
            string[] hostAndPort = host.Replace("ftp://", "").TrimEnd('/').Split(':');
            client = new FtpClient(hostAndPort[0], user, password, hostAndPort.Length > 1 ? int.Parse(hostAndPort[1]) : 21);
        }

        public bool UsePassive
        {
            get { return client.Config.DataConnectionType != FtpDataConnectionType.PORT; }
            set { client.Config.DataConnectionType = value ? FtpDataConnectionType.PASV : FtpDataConnectionType.PORT; }
        }

        /// <summary>
        /// Once set, the transfers not yet started are skipped.
        /// </summary>
        public bool AbortDownload { get; set; }

        public bool AbortUpload { get; set; }

        public bool CanConnect()
        {
            try
            {
                Connect();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public FTPdirectory ListDirectoryDetail(string directory)
        {
            Connect();
            FTPdirectory entries = new FTPdirectory();
            entries.AddRange(client.GetListing(RemotePath(directory)).Where(item => item.Type != FtpObjectType.Link).Select(item => new FTPfileInfo(item)));
            return entries;
        }

        /// <summary>
        /// The file is written as localPath + ".part" and renamed once complete, so that a scan of
        /// the folder never opens a file still being written.
        /// </summary>
        public bool Download(string remoteFullName, string localPath, bool permitOverwrite)
        {
            Connect();
            if (AbortDownload || (!permitOverwrite && System.IO.File.Exists(localPath))
                || client.DownloadFile(localPath + ".part", RemotePath(remoteFullName), FtpLocalExists.Overwrite) != FtpStatus.Success)
                return false;
            System.IO.File.Delete(localPath);
            System.IO.File.Move(localPath + ".part", localPath);
            return true;
        }

        public bool Upload(string localPath, string remotePath)
        {
            Connect();
            return !AbortUpload && client.UploadFile(localPath, RemotePath(remotePath), FtpRemoteExists.Overwrite, true) == FtpStatus.Success;
        }

        /// <summary>
        /// Creates the directory with its missing parents; an existing one is left as it is.
        /// </summary>
        public bool FtpCreateDirectory(string directory)
        {
            Connect();
            return string.IsNullOrEmpty(RemotePath(directory)) || client.CreateDirectory(RemotePath(directory), true);
        }

        private void Connect()
        {
            if (!client.IsConnected)
                client.Connect();
        }

        private static string RemotePath(string path)
        {
            return (path ?? "").Replace('\\', '/');
        }
    }

    public class FTPfileInfo
    {
        public enum DirectoryEntryTypes
        {
            File,
            Directory
        }

        public string Filename { get; }
        public string FullName { get; }

        /// <summary>
        /// The directory of the entry, starting with "/".
        /// </summary>
        public string Path { get; }

        /// <summary>
        /// Without the dot, e.g. "txt".
        /// </summary>
        public string Extension { get; }

        public DirectoryEntryTypes FileType { get; }

        internal FTPfileInfo(FtpListItem item)
        {
            Filename = item.Name;
            FullName = item.FullName;
            Path = "/" + FullName.Substring(0, FullName.Length - Filename.Length).Trim('/');
            Extension = System.IO.Path.GetExtension(Filename).TrimStart('.');
            FileType = item.Type == FtpObjectType.Directory ? DirectoryEntryTypes.Directory : DirectoryEntryTypes.File;
        }
    }

    public class FTPdirectory : List<FTPfileInfo>
    {
        public IEnumerable<FTPfileInfo> GetDirectories()
        {
            return this.Where(entry => entry.FileType == FTPfileInfo.DirectoryEntryTypes.Directory);
        }
    }
}
