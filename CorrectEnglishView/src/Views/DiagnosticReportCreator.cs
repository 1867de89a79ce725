/*
 * Builds a zip of diagnostic material. First it writes a text summary (date, license key, each
 * machine ID and the comment) to diagrep.txt in the target's folder. It then packs that summary,
 * whichever of the config file, the two logs and license.dat exist in the application folder, and
 * every .rsl file there. All properties must be set before CreateReport reads them.
 */
using System;
using System.Globalization;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;

namespace VelteVel.Views
{
	/// <summary>
	/// Summary description for DiagnosticReportCreator.
	/// </summary>
	public class DiagnosticReportCreator
	{
		/// <summary>
		/// These fields back the properties; nothing is checked when they are set.
		/// </summary>
		string m_strLicenseKey;
		string[] m_strMachineID;
		string m_strAppDataPath;
		string m_strComment;

		public string LicenseKey
		{
			get
			{
				return this.m_strLicenseKey;
			}
			set
			{
				this.m_strLicenseKey = value;
			}
		}

		public string AppDataPath
		{
			get
			{
				return this.m_strAppDataPath;
			}
			set
			{
				this.m_strAppDataPath = value;
			}
		}

		public string Comment
		{
			get
			{
				return this.m_strComment;
			}
			set
			{
				this.m_strComment = value;
			}
		}

		public string[] MachineID
		{
			get
			{
				return this.m_strMachineID;
			}
			set
			{
				this.m_strMachineID = value;
			}
		}

		public DiagnosticReportCreator()
		{
		}


		/// <summary>
		/// strFilePath names the zip to produce, and strAppPath is the folder searched for the
		/// files to include.
		/// </summary>
		public void CreateReport( string strFilePath, string strAppPath )
		{
			string strFileDir = Path.GetDirectoryName( strFilePath );
			string strDRFile = Path.Combine( strFileDir, "diagrep.txt" );

			StreamWriter writer = new StreamWriter( strDRFile );
			// The invariant culture makes the date text the same on every locale.
			writer.WriteLine( string.Format( "Date: {0}", DateTime.Now.ToString( CultureInfo.InvariantCulture.DateTimeFormat ) ) );
			writer.WriteLine( string.Format( "Key: {0}", this.LicenseKey ) );
			// Writes one line per ID, numbered from 1; two IDs give "Machine ID (1)" and "Machine
			// ID (2)".
			for ( int i = 0; i < this.MachineID.Length; i++ )
			{
				writer.WriteLine( string.Format( "Machine ID ({0}): {1}", i + 1, this.MachineID[i] ) );
			}
			writer.WriteLine( string.Format( "Comment: {0}", this.Comment ) );
			writer.Flush();
			writer.Close();

			// Deleting an existing zip first means the old archive is replaced rather than reused.
			if ( File.Exists( strFilePath ) )
			{
				File.Delete( strFilePath );
			}

			ZipOutputStream s = new ZipOutputStream( File.Create( strFilePath ) );

			// This running entry index goes to Utility.PackFile and goes up only after a file is
			// packed, so missing files use no index.
			int intIndex = 0;
			
			if( File.Exists( strDRFile ) )
			{
				Utility.PackFile( s, strDRFile, intIndex );
				intIndex ++;
			}
			
			string strSpecificFilePath;

			strSpecificFilePath = Path.Combine( strAppPath, "CEConfig.xml" );
			if( File.Exists( strSpecificFilePath ) )
			{
				Utility.PackFile( s, strSpecificFilePath, intIndex );
				intIndex ++;
			}

			strSpecificFilePath = Path.Combine( strAppPath, "CEView.log" );
			if( File.Exists( strSpecificFilePath ) )
			{
				Utility.PackFile( s, strSpecificFilePath, intIndex );
				intIndex ++;
			}

			strSpecificFilePath = Path.Combine( strAppPath, "CEAddIn.log" );
			if( File.Exists( strSpecificFilePath ) )
			{
				Utility.PackFile( s, strSpecificFilePath, intIndex );
				intIndex ++;
			}

			strSpecificFilePath = Path.Combine( strAppPath, "license.dat" );
			if( File.Exists( strSpecificFilePath ) )
			{
				Utility.PackFile( s, strSpecificFilePath, intIndex );
				intIndex ++;
			}

			// Directory.GetFiles returns an empty array when nothing matches, and the loop then
			// runs zero times.
			string[] strFileNames = Directory.GetFiles( strAppPath, "*.rsl" );
			if( strFileNames != null )
			{
				for( int i = 0; i < strFileNames.Length; i ++ )
				{
					Utility.PackFile( s, strFileNames[i], intIndex );
					intIndex ++;
				}
			}

			// Finish is important to ensure trailing information for a Zip file is appended.
			s.Finish();

			// this call will close the underlying stream.
			s.Close();
		}
	}
}
