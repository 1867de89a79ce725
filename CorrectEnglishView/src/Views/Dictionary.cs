using System;
using System.Collections;
using System.IO;
using System.Security;

namespace VelteVel.Views
{
	/// <summary>
	/// Models the dictionary structure.
	/// </summary>
	public class Dictionary
	{

		private string m_strDictionaryFilePath;
		public string DictionaryFilePath
		{
			get
			{
				return this.m_strDictionaryFilePath;
			}
			set
			{
				// Assigning a path loads that file at once and merges it into the current entries;
				// entries already loaded are not cleared.
				this.m_strDictionaryFilePath = value;
				this.OpenDictionary( this.m_strDictionaryFilePath );
			}
		}


		/// <summary>
		/// Keys compare case-insensitively with the invariant culture, so "Word" and "word" count
		/// as one entry; the first spelling loaded is kept.
		/// </summary>
		private SortedList m_lstDictionaryEntries = SortedList.Synchronized( new SortedList( CaseInsensitiveComparer.DefaultInvariant ) );

		static private Dictionary m_Instance = null;

		private Dictionary()
		{
		}

		/// <summary>
		/// Lazy singleton creation is not thread-safe, even though the entry list itself is
		/// synchronized.
		/// </summary>
		static public Dictionary Instance
		{
			get
			{
				if ( m_Instance == null )
					m_Instance = new Dictionary();
				return m_Instance;
			}
		}

		/// <summary>
		/// Gets the dictionary entries
		/// </summary>
		public SortedList Entries
		{
			get
			{
				return m_lstDictionaryEntries;
			}
		}

		/// <summary>
		/// Opens the specified dictionary and loads its contents into the dictionary object
		/// </summary>
		/// <exception cref="System.ApplicationException">
		/// If the dictionary file is not found
		/// If the dictionary file cannot be opened
		/// </exception>
		/// <param name="strDictionaryFilePath"></param>
		public void OpenDictionary( string strDictionaryFilePath )
		{
			// A null or empty path is ignored without error.
			if ( strDictionaryFilePath == null || strDictionaryFilePath == string.Empty )
				return;
			try
			{
				StreamReader reader = new StreamReader( strDictionaryFilePath );
				string strWord = null;
				while ( ( strWord = reader.ReadLine() ) != null )
				{
					if ( strWord.Trim() == string.Empty )
						continue;

					strWord = strWord.Trim();

					// Lines containing "#LID" are skipped and never stored, so SaveDictionary
					// rewrites the file without them.
					if ( strWord.IndexOf( "#LID" ) == -1 && !this.m_lstDictionaryEntries.ContainsKey( strWord ) )
						this.m_lstDictionaryEntries.Add( strWord, strWord );
				}
				reader.Close();
			}
			catch ( FileNotFoundException )
			{
				// Every failure is rethrown as an ApplicationException and the reader is not
				// closed on that path.
				throw new ApplicationException( string.Format( "{0} file cannot be found", strDictionaryFilePath ) );
			}
			catch ( Exception )
			{
				throw new ApplicationException( string.Format( "Cannot open {0}", strDictionaryFilePath ) );
			}
		}

		/// <summary>
		/// Writes the dictionary
		/// </summary>
		public void SaveDictionary()
		{
			if ( m_strDictionaryFilePath == null || m_strDictionaryFilePath == string.Empty )
				return;
			try
			{
				StreamWriter writer = new StreamWriter( this.m_strDictionaryFilePath );
				foreach ( string strWord in this.m_lstDictionaryEntries.Values )
				{
					writer.WriteLine( strWord );
				}
				writer.Flush();
				writer.Close();
			}
			catch ( UnauthorizedAccessException )
			{
				throw new ApplicationException( "Access to the custom dictionary file is denied." );
			}
			catch ( SecurityException )
			{
				throw new ApplicationException( "Not enough permission to update custom dictionary file." );
			}
			catch ( Exception )
			{
				throw new ApplicationException( "Cannot update custom dictionary file" );
			}
		}

		/// <summary>
		/// Adds a word to the dictionary
		/// </summary>
		public void AddWord( string strWord )
		{
			// A null word throws here. Adding or removing saves immediately, even when the list
			// did not change.
			string strDictionaryEntry = strWord.Trim();

			if ( !this.m_lstDictionaryEntries.ContainsKey( strDictionaryEntry ) )
				this.m_lstDictionaryEntries.Add( strDictionaryEntry, strDictionaryEntry );

			this.SaveDictionary();
		}

		/// <summary>
		/// Removes a word from the dictionary
		/// </summary>
		/// <param name="strWord"></param>
		public void RemoveWord( string strWord )
		{
			string strDictionaryEntry = strWord.Trim();
			if ( this.m_lstDictionaryEntries.ContainsKey( strDictionaryEntry ) )
				this.m_lstDictionaryEntries.Remove( strDictionaryEntry );
			
			this.SaveDictionary();
		}

	}
}
