/*
 * Turns an XML query result into a flat list of McnConcept objects, each holding a part of speech,
 * a gloss and the Word synonyms under one Definition element. Process parses the string once into
 * an XPath document and runs two selections over it: first the Definition elements directly under
 * each child of QueryResults, then the Definition elements nested under IsSynonymOf branches. Both
 * passes build each concept the same way and append it to one ArrayList, so every first-level
 * concept comes before every nested one.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace VelteVel.Views
{
	public class McnConcept
	{
		/// <summary>
		/// Set by Process to the name of the element that encloses the Definition.
		/// </summary>
		public string POS;
		/// <summary>
		/// First text node of the Definition, with carriage returns and line feeds turned into
		/// spaces and then trimmed; stays null when the Definition has no text child.
		/// </summary>
		public string Gloss;
    
		/// <summary>
		/// Holds McnConcept.Synonym items, one per Word child element, in document order.
		/// </summary>
		public System.Collections.ArrayList Synonyms = new ArrayList();

		#region /*--- class McnConcept.Synonym ---*/ ...
		public class Synonym
		{
			public string Text;
			/// <summary>
			/// Taken from the xml:lang in scope for the Word element, so it can be inherited from
			/// an ancestor; empty when none applies.
			/// </summary>
			public string Language;

			public Synonym()
			{
			}

			public Synonym(string strText, string strLanguage)
			{
				Text = strText;
				Language = strLanguage;
			}
		}
		#endregion			
	}

	public class MCNResultProcessor
	{
		public MCNResultProcessor()
		{
		}
    
		/// <summary>
		/// Returns an ArrayList of McnConcept, which is empty when neither path matches; malformed
		/// XML throws while the XPathDocument is built, before any concept is made.
		/// </summary>
		public IList Process (string strXML)
		{
			StringReader reader = new StringReader (strXML);
			XmlReaderSettings settings = new XmlReaderSettings();
			// DTDs in the input are parsed rather than rejected, and with XmlResolver set to null
			// no external DTD or entity is loaded.
			settings.DtdProcessing = DtdProcessing.Parse;
			settings.XmlResolver = null;
			XPathDocument document = new XPathDocument(XmlReader.Create (reader, settings));
			XPathNavigator navigator = document.CreateNavigator();

			ArrayList conceptList = new ArrayList();
    
			XPathNodeIterator iterator = null;
			iterator = navigator.Select ("/QueryResults/*/Definition");
			while (iterator.MoveNext())
			{
				McnConcept c = new McnConcept();
            	
				XPathNodeIterator definitions = iterator.Current.Select ("text()[1]");
				if( definitions.MoveNext ())
				{
					string strGloss = definitions.Current.Value;
					// Example: "to run\r\nquickly " becomes "to run  quickly" after both
					// replacements and Trim, so the inner double space is kept.
					strGloss = strGloss.Replace ((char) 10, ' ');
					strGloss = strGloss.Replace ((char) 13, ' ');
					c.Gloss = strGloss.Trim();
				}
				
				// This moves a copy of the iterator's current node, so POS is the parent's name.
				// The shared iterator itself stays on the Definition.
				XPathNavigator parent = iterator.Current.Clone();
				if( parent.MoveToParent())
				{
					c.POS = parent.Name;
				}
				
				// Word elements are collected from the Definition itself.
				XPathNodeIterator synonyms = iterator.Current.SelectChildren ("Word", string.Empty);
				int characterCount = 0;
				
				while (synonyms.MoveNext())
				{
					McnConcept.Synonym synonym = new McnConcept.Synonym();
					// Only Text is trimmed; the Language value is used as read.
					synonym.Text = synonyms.Current.Value.Trim();
					characterCount += synonyms.Current.Value.Length;
					synonym.Language = synonyms.Current.XmlLang;
					c.Synonyms.Add (synonym);
				}

				conceptList.Add (c);
			}
			
			// Concepts under the <IsSynonymOf> branch sit further down the hierarchy.
			//
			iterator = navigator.Select ("/QueryResults/*/Definition/IsSynonymOf/*/Definition");
			while (iterator.MoveNext())
			{
				McnConcept c = new McnConcept();
            	
				XPathNodeIterator definitions = iterator.Current.Select ("text()[1]");
				if( definitions.MoveNext ())
				{
					string strGloss = definitions.Current.Value;
					strGloss = strGloss.Replace ((char) 10, ' ');
					strGloss = strGloss.Replace ((char) 13, ' ');
					c.Gloss = strGloss.Trim();
				}
				
				XPathNavigator parent = iterator.Current.Clone();
				if( parent.MoveToParent())
				{
					c.POS = parent.Name;
				}
				
				XPathNodeIterator synonyms = iterator.Current.SelectChildren ("Word", string.Empty);
				int characterCount = 0;
				
				while (synonyms.MoveNext())
				{
					McnConcept.Synonym synonym = new McnConcept.Synonym();
					synonym.Text = synonyms.Current.Value.Trim();
					characterCount += synonyms.Current.Value.Length;
					synonym.Language = synonyms.Current.XmlLang;
					c.Synonyms.Add (synonym);
				}

				conceptList.Add (c);
			}
           
			reader.Close();

			return conceptList;
		}
	}
}
