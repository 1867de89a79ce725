namespace VelteVel.Update
{
    using System;
    using System.Net;
    using System.IO;
    using VelteVel.ConnectionHelper;

    /// <summary>
    /// Downloader class is used to download a file from an HTTP site.
    /// </summary>
    public class Downloader : object
	{
        // private data members
        private int m_intBufferSize = 1024;
        private string m_strUri = null;
        private string m_strFileName;
        private ConnectionSetting m_ConnectionSetting = null;
        private IWebProxy m_Proxy = null;
        private int m_intConnectionTimeout = 300000; // milliseconds
        private long m_lngFileSize = 0;
        private long m_lngDownloadedSize = 0;
        private bool m_blnUseResume = true;

        /// <summary>
        /// Set to true when you wnat to cancel the download operation.
        /// </summary>
        public volatile bool CancelDownload = false;

        /// <summary>
        /// Event raised to indicate that the update is checking for updates
        /// We need this as the update must test the connection and resume 
        /// capabilities of the server before attempting an download
        /// </summary>
        public event System.EventHandler CheckingStatus;

        /// <summary>
        /// Raised for every portion of the downloaded bytes.
        /// </summary>
        public event System.EventHandler DownloadProgress;

        /// <summary>
        /// The downloaded file size in bytes.
        /// </summary>
        public long DownloadedSize
        {
            get
            {
                return m_lngDownloadedSize;
            }
            set
            {
                m_lngDownloadedSize = value;
            }
        }

        /// <summary>
        /// The remote file size in bytes.
        /// </summary>
        public long FileSize
        {
            get
            {
                return m_lngFileSize;
            }
            set
            {
                m_lngFileSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the Uri of the file to download. File is downloaded via HTTP.
        /// </summary>
        public string Uri
        {
            get { return m_strUri; }
            set { m_strUri = value; }
        }

        /// <summary>
        /// Gets or sets proxy used to download the file.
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
            }
        }

        /// <summary>
        /// Name of file downloaded.
        /// </summary>
        public string FileName
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }

        /// <summary>
        /// Gets or sets the timeout (milliseconds) in connecting to the update server. This is
        /// not the time the updater uses to check for updates.
        /// </summary>
        public int ConnectionTimeout
        {
            get { return m_intConnectionTimeout; }
            set { m_intConnectionTimeout = value; }
        }

        /// <summary>
        /// If set to true, resume functionality will be used.
        /// </summary>
        public bool UseResume
        {
            get
            {
                return m_blnUseResume;
            }
            set
            {
                m_blnUseResume = value;
            }
        }

        /// <summary>
        /// Gets or sets client setting.
        /// </summary>
        public ConnectionSetting ConnectionSetting
        {
            get
            {
                return m_ConnectionSetting;
            }
            set
            {
                m_ConnectionSetting = value;
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Downloader()
        {
        }

        /// <summary>
        /// Check if resume capability is available.
        /// </summary>
        /// <returns>True if resume capability is available.</returns>
        public bool CheckForResume()
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            bool blnResume = false;
            bool blnRetry = false;

            // check null
            if (m_strUri == null)
            {
                return false;
            }

            m_lngFileSize = 0;
            ConnectionUtility cu = ConnectionUtility.CreateInstance();
            cu.ProxySetting = m_ConnectionSetting.ProxySetting;
            do
            {
                blnRetry = false;
                // first get the file size
                try
                {
                    // create request - add proxy
                    request = WebRequest.Create(m_strUri) as HttpWebRequest;

                    IWebProxy proxy;

                    //Check if that proxy is cached
                    if (cu.IsProxyinCache(m_strUri))
                        request.Proxy = cu.GetAppProxy(new Uri(m_strUri));
                    else
                    {
                        cu.Initialize();

                        proxy = cu.GetAppProxy(new Uri(m_strUri));

                        if (proxy != null)
                        {
                            request.Proxy = proxy;
                        }
                        else
                        {
                            // if no valid proxy, mark all proxies valid and stop
                            cu.MarkAllProxiesValid(m_strUri);
                            return false;
                        }
                        cu.Release();
                    }

                    // get response
                    response = request.GetResponse() as HttpWebResponse;

                    // read file size
                    m_lngFileSize = response.ContentLength;

                    // shutdown response
                    response.Close();
                    response = null;

                    // ok
                    // now attempt to read some bytes beyond 50% of the file
                    request = WebRequest.Create(m_strUri) as HttpWebRequest;

                    // add proxy to request
                    if (m_Proxy != null)
                    {
                        request.Proxy = m_Proxy;
                    }

                    // set timeout
                    request.Timeout = ConnectionTimeout;

                    // set range beyond 50%
                    int intFromPos;
                    int intToPos;

                    if (m_lngFileSize > 1)
                    {
                        intFromPos = (int)(m_lngFileSize / 2);
                        intToPos = intFromPos + 10;
                        request.AddRange(intFromPos, intToPos);
                    }
                    else
                    {
                        blnResume = false;
                    }

                    // initiate connection
                    response = request.GetResponse() as HttpWebResponse;

                    // check the response status code
                    blnResume = (response.StatusCode == HttpStatusCode.PartialContent);

                    // close the response
                    response.Close();
                    response = null;
                }

                // network-related exceptions
                catch (WebException webEx)
                {
                    if (webEx.Status == WebExceptionStatus.Timeout || webEx.Status == WebExceptionStatus.RequestCanceled)
                    {
                        if (cu.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL ||
                            cu.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY)
                        {
                            blnRetry = true;
                            cu.MarkProxy(m_strUri, request.Proxy, false);
                        }
                        else
                        {
                            blnResume = false;
                        }
                    }
                    else
                    {
                        blnResume = false;
                    }
                }
                catch (Exception)
                {
                    blnResume = false;
                }

                finally
                {
                    // close the response
                    if (response != null)
                    {
                        response.Close();
                    }
                }
            }
            while (blnRetry);
            return blnResume;
        }

        /// <summary>
        /// Start the downloading the file. Downloading progress is handled by the event
        /// handlers.
        /// </summary>
        /// <param name="strDestination"></param>
        public void Download(String strDestination)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            bool blnResume = false;
            bool blnRetry = false;

            // check null
            if (m_strUri == null)
            {
                return;
            }

            // raise checking status
            if (CheckingStatus != null)
            {
                CheckingStatus(this, EventArgs.Empty);
            }

            // check resume ability
            if (m_blnUseResume == true)
            {
                blnResume = CheckForResume();
            }

            Console.Out.WriteLine("Resume check complete");
            bool blnResumeDownload = blnResume;
            long lngResumePosition = 0;
            if (blnResume == true)
            {
                // get file length. if existing file is larger than 
                // server file, delete the existing file
                if (File.Exists(strDestination) == true)
                {
                    FileInfo fi = new FileInfo(strDestination);
                    lngResumePosition = fi.Length;
                    if (lngResumePosition > m_lngFileSize)
                    {
                        File.Delete(strDestination);
                        lngResumePosition = 0;
                        blnResumeDownload = false;
                    }
                    if (lngResumePosition == m_lngFileSize)
                    {
                        return;
                    }
                }
            }

            ConnectionUtility cu = ConnectionUtility.CreateInstance();
            cu.ProxySetting = m_ConnectionSetting.ProxySetting;

            FileStream fs = null;
            do
            {
                blnRetry = false;
                // open connection
                try
                {
                    request = WebRequest.Create(m_strUri) as HttpWebRequest;

                    // use resume if file exists
                    if (blnResume == true)
                    {
                        if (blnResumeDownload == true)
                        {
                            // set the position
                            request.AddRange((int)lngResumePosition, (int)(m_lngFileSize - 1));
                        }
                    }

                    IWebProxy proxy;

                    //Check if that proxy is cached
                    if (cu.IsProxyinCache(m_strUri))
                        request.Proxy = cu.GetAppProxy(new Uri(m_strUri));
                    else
                    {
                        cu.Initialize();

                        proxy = cu.GetAppProxy(new Uri(m_strUri));

                        if (proxy != null)
                        {
                            request.Proxy = proxy;
                        }
                        else
                        {
                            // if no valid proxy, mark all proxies valid and break the downloading
                            cu.MarkAllProxiesValid(m_strUri);
                            break;
                        }
                        cu.Release();

                    }

                    // initiate download
                    byte[] b = new byte[m_intBufferSize];
                    response = request.GetResponse() as HttpWebResponse;
                    Stream stream = response.GetResponseStream();

                    int bytesRead = 0;

                    // open the destination file
                    fs = null;
                    if (blnResumeDownload == true)
                    {
                        // append to the existing file
                        fs = new FileStream(strDestination, FileMode.Append);
                    }
                    else
                    {
                        fs = new FileStream(strDestination, FileMode.Create);
                    }
                    m_lngDownloadedSize = lngResumePosition;
                    while ((bytesRead = stream.Read(b, 0, m_intBufferSize)) > 0)
                    {
                        m_lngDownloadedSize += bytesRead;
                        fs.Write(b, 0, bytesRead);

                        // raise the event
                        if (DownloadProgress != null)
                        {
                            DownloadProgress(this, EventArgs.Empty);
                        }

                        // check if cancel
                        if (this.CancelDownload == true)
                        {
                            break;
                        }
                    }

                    // we are done
                    response.Close();
                    fs.Flush();
                    fs.Close();
                }

                // catch network-related exceptions
                catch (WebException webEx)
                {
                    if (webEx.Status == WebExceptionStatus.Timeout || webEx.Status == WebExceptionStatus.RequestCanceled)
                    {
                        if (cu.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL ||
                            cu.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY)
                        {
                            blnRetry = true;
                            cu.MarkProxy(m_strUri, request.Proxy, false);
                        }
                        else
                        {
                            throw new ApplicationException("Download failed.", webEx);
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Download failed.", webEx);
                    }
                }
                    // all other exceptions
                catch (Exception exc)
                {
                    throw new ApplicationException("Download failed.", exc);
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        fs = null;
                    }
                    if (response != null)
                    {
                        response.Close();
                        response = null;
                    }
                }
            }
            while (blnRetry);
        }
	}
}
