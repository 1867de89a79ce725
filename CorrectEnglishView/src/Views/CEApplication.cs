/*
 * Holds application-wide constants and shared static state: the name, the data subfolder, an icon
 * loaded once from resources, shared options and data path, and the running assembly's version.
 * The class cannot be instantiated.
 */
namespace VelteVel.Views
{
    using System;
    using System.Reflection;
    using System.Resources;
    using VelteVel;
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// Summary description for CEApplication.
    /// </summary>
    public class CEApplication
    {
        public const string APP_NAME = "CorrectEnglish";
        /// <summary>
        /// Joined under the application data folder, this gives a Torsaren\CorrectEnglish subfolder
        /// on Windows.
        /// </summary>
        public static readonly string APP_PATH = string.Format("Torsaren{0}CorrectEnglish", Path.DirectorySeparatorChar);
        public static readonly Icon CEIcon = null;
        public static CorrectEnglishOptions ApplicationOptions = null;
        public static string ApplicationDataPath = null;

        private CEApplication()
        {
        }
        /// <summary>
        /// This runs once, before the first static access, and takes the icon from the resources
        /// tied to ConsoleWindow.
        /// </summary>
        static CEApplication()
        {
            ResourceManager res = new ResourceManager(typeof(ConsoleWindow));
            CEIcon = (Icon)res.GetObject("$this.Icon");

        }
        public static string APP_VERSION
        {
            get
            {
                string strVer = null;
                int iIndex = Assembly.GetExecutingAssembly().FullName.IndexOf("Version=");
                if (iIndex>=0)
                {
                    iIndex = iIndex + ("Version=").Length;
                    int iNxComma = Assembly.GetExecutingAssembly().FullName.IndexOf(",", iIndex);
                    strVer = Assembly.GetExecutingAssembly().FullName.Substring(iIndex,(iNxComma-iIndex));
                }

                return strVer;
            }
        }
    }
}
