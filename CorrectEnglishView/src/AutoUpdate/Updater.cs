namespace VelteVel.AutoUpdate
{
    using System;
    using System.IO;
    using System.Net;
    using System.Collections;
    using System.Security.Cryptography;
    using System.Diagnostics;
    using VelteVel.ConnectionHelper;

    /// <summary>
    /// UpdateFileInfo class used to pass the information from the AutoUpdate
    /// web service.
    /// </summary>
    public class UpdateFileInfo
    {
        /// <summary>
        /// Unique File Identifier.
        /// </summary>
        public String ID;

        /// <summary>
        /// File Name.
        /// </summary>
        public String Name;

        /// <summary>
        /// File version.
        /// </summary>
        public String Version;

        /// <summary>
        /// Assembly public key token.
        /// </summary>
        public String PublicKeyToken;

        /// <summary>
        /// Localization language code.
        /// </summary>
        public String Culture;

        /// <summary>
        /// File size in bytes.
        /// </summary>
        public int FileSize;

        /// <summary>
        /// File Description.
        /// </summary>
        public String Description;

        /// <summary>
        /// Url of the file.
        /// </summary>
        public String FileUrl;

        /// <summary>
        /// Directory of the file relative to the installation directory.
        /// </summary>
        public String RelativeLocation;

        /// <summary>
        /// What to do with the downloaded file.
        /// Can be INSTALL_MAJOR, INSTALL_MINOR, INSTALL_PATCH, COPY or EXEC
        /// </summary>
        public String Action;

        /// <summary>
        /// Argument for the action.
        /// </summary>
        public String ActionArgument;

        /// <summary>
        /// File publish date string.
        /// </summary>
        public String PublishDate;

        /// <summary>
        /// MD5 file hash.
        /// </summary>
        public byte[] FileHash;

        /// <summary>
        /// Update level.
        /// </summary>
        public int Level;

        /// <summary>
        /// Flags to indicate downloaded state.
        /// </summary>
        public int Flag;
    }

    /// <summary>
    /// UpdateInfo class.
    /// </summary>
    public class UpdateInfo
    {
        /// <summary>
        /// Unique update information.
        /// </summary>
        public String UpdateID;

        /// <summary>
        /// Name of this update package.
        /// </summary>
        public String Name;

        /// <summary>
        /// Update package description.
        /// </summary>
        public String Description;

        /// <summary>
        /// Language of this update data.
        /// </summary>
        public String Language;

        /// <summary>
        /// This will be in the form "user product, localization language, version".
        /// </summary>
        public String UpdatedVersion;

        /// <summary>
        /// Publish date string.
        /// </summary>
        public String PublishDate;

        /// <summary>
        /// User specified category or tag for this update package.
        /// </summary>
        public String Category;

        /// <summary>
        /// The total file size in this update package.
        /// </summary>
        public int TotalSize;

        /// <summary>
        /// Number of files in this package.
        /// </summary>
        public int FileCount;
    }

    /// <summary>
    /// DownloadEventArgs class.
    /// </summary>
    public class DownloadEventArgs : EventArgs
    {
        public String FileName;

        public String Uri;

        public long FileSize;

        public long DownloadedFileSize;

        /// <summary>
        /// Tell the update if it should download again, e.g. in case the downloaded
        /// data is corrupted.
        /// </summary>
        public bool DownloadAgain = false;
    }


    /// <summary>
    /// Updater class.
    /// </summary>
    public class Updater
    {
        /// <summary>
        /// The installer is to install a major update.
        /// </summary>
        public const string ACTION_INSTALL_MAJOR = "INSTALL_MAJOR";

        /// <summary>
        /// The installer file is to install a minor update.
        /// </summary>
        public const string ACTION_INSTALL_MINOR = "INSTALL_MINOR";

        /// <summary>
        /// The installer file is to install a patch update.
        /// </summary>
        public const string ACTION_INSTALL_PATCH = "INSTALL_PATCH";

        /// <summary>
        /// The downloaded file must be copied to the application folder.
        /// </summary>
        public const string ACTION_COPY = "COPY";

        /// <summary>
        /// The downloaded file must be executed.
        /// </summary>
        public const string ACTION_EXEC = "EXEC";

        /// <summary>
        /// The file has been downloaded (may have failed integrity check).
        /// </summary>
        public const int FILE_DOWNLOADED = 0x00000001;

        /// <summary>
        /// The downloaded file has been verified (the integrity check has
        /// passed).
        /// </summary>
        public const int FILE_VERIFIED = 0x00000002;

        /// <summary>
        /// Delegate for the download events.
        /// </summary>
        public delegate void DownloadEventHandler(object sender, DownloadEventArgs de);

        /// <summary>
        /// File download starts.
        /// </summary>
        public event DownloadEventHandler FileDownloadStart;

        /// <summary>
        /// File download successfully completes.
        /// </summary>
        public event DownloadEventHandler FileDownloadComplete;

        /// <summary>
        /// Download progress - raised for every portion of the downloaded bytes.
        /// </summary>
        public event DownloadEventHandler FileDownloadProgress;

        /// <summary>
        /// Event raised to indicate that the update is checking for updates
        /// We need this as the update must test the connection and resume 
        /// capabilities of the server before attempting an download
        /// </summary>
        public event EventHandler CheckingStatus;

        /// <summary>
        /// File download integrity check has failed.
        /// </summary>
        public event DownloadEventHandler FileDownloadIntegrityCheckFailed;

        /// <summary>
        /// Set to true if you want to cancel the downloading operation.
        /// </summary>
        public bool CancelDownload = false;

        private string m_strDownloadPath;
        private int m_intConnectionTimeout = 300000; // milliseconds
        private AutoUpdateWSService m_Service = new AutoUpdateWSService();
        private IWebProxy m_Proxy;
        private ConnectionSetting m_ConnectionSetting = new ConnectionSetting();

        /// <summary>
        /// Download path.
        /// </summary>
        public string DownloadPath
        {
            get
            {
                return m_strDownloadPath;
            }
            set
            {
                m_strDownloadPath = value;
            }
        }

        /// <summary>
        /// Gets the update url.
        /// </summary>
        public String Url
        {
            get
            {
                return m_Service.Url;
            }
        }

        /// <summary>
        /// Gets or sets the proxy used by the update service.
        /// </summary>
        public IWebProxy Proxy
        {
            get
            {
                return m_Proxy;
            }
            set
            {
                m_Proxy = value;
                m_Service.Proxy = m_Proxy;
            }
        }

        /// <summary>
        /// Gets or sets the connection timeout when connecting to the CE update server.
        /// </summary>
        public int ConnectionTimeout
        {
            get { return m_intConnectionTimeout; }
            set { m_intConnectionTimeout = value; }
        }

        /// <summary>
        /// Gets or sets the connection setting the downloader uses.
        /// </summary>
        public ConnectionSetting ConnectionSetting
        {
            get { return m_ConnectionSetting; }
            set { m_ConnectionSetting = value; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Updater()
        {
        }

        /// <summary>
        /// Gets the available updates.
        /// </summary>
        public UpdateInfo[] GetUpdates(String strAppVersion, String strLanguage, String strLicenseKey)
        {
            return (UpdateInfo[])Util.GetObjectsFromXml(typeof(UpdateInfo), m_Service.GetUpdates(strAppVersion, strLicenseKey, strLanguage));
        }

        public UpdateFileInfo[] GetUpdateFileInfos(String strUpdateID)
        {
            if (strUpdateID == null || strUpdateID == String.Empty)
            {
                return null;
            }
            return (UpdateFileInfo[])Util.GetObjectsFromXml(typeof(UpdateFileInfo), m_Service.GetFiles(strUpdateID));
        }

        public void DownloadUpdate(UpdateFileInfo[] files)
        {
            if (files == null)
            {
                return;
            }
            if (m_strDownloadPath == null)
            {
                return;
            }

			VelteVel.Update.Downloader dc = new VelteVel.Update.Downloader();
            
            if (m_Proxy != null)
            {
                dc.Proxy = m_Proxy;
            }
            dc.ConnectionTimeout = m_intConnectionTimeout;
            dc.ConnectionSetting = m_ConnectionSetting;

            // DO NOT USE RESUME!
            dc.UseResume = false;

            dc.CheckingStatus += new EventHandler(dlr_CheckingStatus);

            dc.DownloadProgress += new EventHandler(dlr_DownloadProgress);

            for (int i = 0; i < files.Length; i++)
            {
                if (this.CancelDownload == true)
                {
                    return;
                }
                UpdateFileInfo fi = files[i];

                bool blnDownload;
                do
                {
                    if (this.FileDownloadStart != null)
                    {
                        DownloadEventArgs de = new DownloadEventArgs();
                        de.FileName = fi.Name;
                        de.Uri = fi.FileUrl;
                        de.FileSize = fi.FileSize;
                        this.FileDownloadStart(this, de);
                    }

                    blnDownload = true;

                    // check if download path exists
                    // if not, create
                    try
                    {
                        if (Directory.Exists(m_strDownloadPath) == false)
                        {
                            Directory.CreateDirectory(m_strDownloadPath);
                        }
                    }
                    catch (Exception exCreateDir)
                    {
                        throw new ApplicationException(String.Format("Cannot create directory {0}. {1}", m_strDownloadPath, exCreateDir.Message));
                    }

                    // download file
                    string strDestPath = GetDownloadFilePath(fi.Name);
                    try
                    {
                        dc.Uri = fi.FileUrl;
                        dc.FileName = fi.Name;
                        dc.Download(strDestPath);
                    }
                    catch (Exception exDownload)
                    {
                        blnDownload = false;
                        throw new ApplicationException("Download cannot complete. " + exDownload.Message);
                    }

                    // set flag
                    fi.Flag = fi.Flag | FILE_DOWNLOADED;

                    // check the file integrity
                    if (fi.FileHash != null && blnDownload)
                    {
                        bool blnIntegrityOK;
                        try
                        {
                            MD5 md5 = new MD5CryptoServiceProvider();
                            // this will open and close the file
                            StreamReader file = new StreamReader(strDestPath);
                            byte[] downloadedhash = md5.ComputeHash(file.BaseStream);
                            file.Close();

                            blnIntegrityOK = true;
                            if (downloadedhash.Length != fi.FileHash.Length)
                            {
                                blnIntegrityOK = false;
                            }
                            for (int j = 0; j < downloadedhash.Length; j++)
                            {
                                if (downloadedhash[j] != fi.FileHash[j])
                                {
                                    blnIntegrityOK = false;
                                    break;
                                }
                            }

                            // raise event
                            if (blnIntegrityOK == false && this.FileDownloadIntegrityCheckFailed != null)
                            {
                                DownloadEventArgs de = new DownloadEventArgs();
                                de.FileName = fi.Name;
                                de.Uri = fi.FileUrl;
                                de.FileSize = de.DownloadedFileSize = fi.FileSize;

                                this.FileDownloadIntegrityCheckFailed(this, de);
                                if (de.DownloadAgain == true)
                                {
                                    continue;
                                }
                            }
                        }
                        catch (Exception exHash)
                        {
                            throw new ApplicationException("Downloaded file integrity check operation failed.", exHash);
                        }

                        if (blnIntegrityOK)
                        {
                            fi.Flag = fi.Flag | FILE_VERIFIED;
                        }
                    }

                    // we are done with this file
                    break;
                }
                while (true);

                // raise event
                if (this.FileDownloadComplete != null)
                {
                    DownloadEventArgs de = new DownloadEventArgs();
                    de.FileName = fi.Name;
                    de.Uri = fi.FileUrl;
                    de.FileSize = de.DownloadedFileSize = fi.FileSize;

                    this.FileDownloadComplete(this, de);
                }
            }
        }

        public String[] CheckProcesses()
        {
            // check for Word and Outlook
            ArrayList arr = new ArrayList();
            Process[] processes = null;

            // check for winword
            processes = System.Diagnostics.Process.GetProcessesByName("WINWORD");
            if (processes != null && processes.Length > 0)
            {
                arr.Add(processes[0].MainWindowTitle);
            }

            // check for outlook
            processes = System.Diagnostics.Process.GetProcessesByName("OUTLOOK");
            if (processes != null && processes.Length > 0)
            {
                arr.Add(processes[0].MainWindowTitle);
            }

            processes = System.Diagnostics.Process.GetProcessesByName("CORRECTENGLISH");
            if (processes != null && processes.Length > 0)
            {
                arr.Add(processes[0].MainWindowTitle);
            }

            return (String[])arr.ToArray(typeof(String));
        }

        /// <summary>
        /// Perform the update. Each file is installed or executed according to its action.
        /// </summary>
        /// <param name="files"></param>
        public void Update(UpdateFileInfo[] files)
        {
            if (files == null)
            {
                return;
            }
            for (int i = 0; i < files.Length; i++)
            {
                UpdateFileInfo fi = files[i];

                // install the downloaded file, accdg to the user specified action
                switch (fi.Action)
                {
                    case ACTION_INSTALL_MAJOR:
                        this.InstallFile(fi);
                        break;
                    case ACTION_INSTALL_MINOR:
                        this.InstallFile(fi);
                        break;
                    case ACTION_INSTALL_PATCH:
                        this.InstallFile(fi);
                        break;
                    case ACTION_COPY:
                        // this is the function of the calling app
                        continue;
                    case ACTION_EXEC:
                        Process.Start(GetDownloadFilePath(fi.Name), fi.ActionArgument);
                        break;
                }
            }
        }

        private void InstallFile(UpdateFileInfo fi)
        {
            // filedackage will contain the .MSI file name
            string strMSIFileName = GetDownloadFilePath(fi.Name);

            // set the current directory to the file directory
            Directory.SetCurrentDirectory(m_strDownloadPath);

            switch (fi.Action)
            {
                case ACTION_INSTALL_MAJOR:
                    // check the package is available
                    if (File.Exists(strMSIFileName) == false)
                    {
                        throw new ApplicationException(String.Format("Update file missing at {0}", m_strDownloadPath));
                    }

                    // install application
                    // run the msi file
                    Process.Start("msiexec", String.Format("/i \"{0}\" /l*v setup.log", fi.Name));
                    break;

                case ACTION_INSTALL_MINOR:
                    if (File.Exists(strMSIFileName) == false)
                    {
                        throw new ApplicationException(String.Format("Update file missing at {0}", m_strDownloadPath));
                    }

                    // install minor update
                    Process.Start("msiexec", String.Format("/i \"{0}\" REINSTALL=ALL REINSTALLMODE=vamus /l*v setup.log", Path.GetFileName(strMSIFileName)));
                    break;

                case ACTION_INSTALL_PATCH:
                    if (File.Exists(strMSIFileName) == false)
                    {
                        throw new ApplicationException(String.Format("Update file missing at {0}", m_strDownloadPath));
                    }

                    // apply patch
                    Process.Start("msiexec", String.Format("/p \"{0}\" REINSTALL=ALL REINSTALLMODE=omus /l*v setup.log", Path.GetFileName(strMSIFileName)));
                    break;
            }
        }

        private string GetDownloadFilePath(string strName)
        {
            string strBase = Path.GetFullPath(m_strDownloadPath.Length == 0 ? "." : m_strDownloadPath);
            string strPath = Path.GetFullPath(Path.Combine(strBase, strName));
            string strPrefix = strBase.EndsWith(Path.DirectorySeparatorChar.ToString()) ? strBase : strBase + Path.DirectorySeparatorChar;
            if (strPath.StartsWith(strPrefix, StringComparison.OrdinalIgnoreCase) == false)
            {
                throw new ApplicationException(String.Format("Invalid update file name {0}", strName));
            }
            return strPath;
        }

        private void dlr_DownloadProgress(object sender, System.EventArgs e)
        {
            VelteVel.Update.Downloader dlr = sender as VelteVel.Update.Downloader;
            DownloadEventArgs dea = new DownloadEventArgs();
            if (dlr != null)
            {
                dea.FileName = dlr.FileName;
                dea.Uri = dlr.Uri;
                dea.FileSize = dlr.FileSize;
                dea.DownloadedFileSize = dlr.DownloadedSize;
            }
            if (this.FileDownloadProgress != null)
            {
                this.FileDownloadProgress(this, dea);
            }

            // check cancel
            dlr.CancelDownload = this.CancelDownload;
        }

        private void dlr_CheckingStatus(object sender, System.EventArgs e)
        {
            if (this.CheckingStatus != null)
            {
                this.CheckingStatus(this, EventArgs.Empty);
            }
        }
    }
}
