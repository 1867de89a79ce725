/*
 * Turns an XML result string into a flat list of BLDData, one for each Sense under each
 * /Results/Entry, in document order. Each gets its first Expr as the gloss, a POS label built from
 * the pos attribute and the IL/I notes, and one Translation per Trans child.
 */
namespace VelteVel.Views
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Xml;
	using System.Xml.XPath;

	/// <summary>
	/// Summary description for BLDResult.
	/// </summary>
	#region Class BLDResult
	public class BLDResultProcessor
	{
		#region constructors
		public BLDResultProcessor()
		{}
		#endregion

		#region Public methods 

		/// <summary>
		/// Takes a concepts list and returns BLDData objects
		/// </summary>
		/// <returns>A collection containing BLDData objects</returns>
		public IList Process(string strXML)
		{
			StringReader sr = new StringReader (strXML); 

			XmlTextReader xr = new XmlTextReader (sr);
			// With no resolver, external resources such as DTDs are not fetched while the XML is
			// read.
			xr.XmlResolver = null;
			XPathDocument doc = new XPathDocument(xr);
			XPathNavigator nav = doc.CreateNavigator ();

			ArrayList lstConcepts = new ArrayList ();
			
			XPathNodeIterator nodeIter = nav.Select("/Results/Entry");
			while (nodeIter.MoveNext ())
			{
				XPathNodeIterator senses = nodeIter.Current.Select ("Sense");
				while (senses.MoveNext())
				{
					BLDData bldData = new BLDData ();
					// Only the first Expr child is used; if there is none, Gloss stays null.
					XPathNodeIterator exprIter = senses.Current.SelectChildren ("Expr", String.Empty);
					if (exprIter.MoveNext ())
						bldData.Gloss = exprIter.Current.Value;

					// For pos="n" with notes "pl" and "informal", POS ends up as "<n> {pl}
					// {informal}"; a missing attribute gives "<>".
					bldData.POS = String.Format ("<{0}>", senses.Current.GetAttribute ("pos", String.Empty));

					XPathNodeIterator posNotes = senses.Current.Select ("IL/I");
					string strPosNotes = String.Empty;
					while (posNotes.MoveNext ())
					{
						strPosNotes = String.Format ("{0}{1}", strPosNotes, String.Format (" {{{0}}}",posNotes.Current.Value));
					}
					bldData.POS = String.Format ("{0}{1}", bldData.POS, strPosNotes);
					
					XPathNodeIterator trans = senses.Current.SelectChildren ("Trans", String.Empty);
					while (trans.MoveNext ())
					{
						BLDData.Translation translation = new BLDData.Translation ();
						string strTrans = trans.Current.Value.Trim();

						// A '%' opens a parenthesis closed at the end, so "casa%home" becomes
						// "casa (home)". Language is not set here.
						if (strTrans.IndexOf ('%') != -1)
						{
							strTrans = strTrans.Replace ("%", " (");
							strTrans += ")";
						}

						translation.Text =  strTrans;
						bldData.Translations.Add (translation);
					}
					lstConcepts.Add (bldData);
				}
			}

			sr.Close () ;
			return lstConcepts;
		}
		#endregion
	}
	#endregion
}
