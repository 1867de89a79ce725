/*
 * Holds the data for one sense read by BLDResultProcessor: a POS label with its notes, a gloss,
 * and a list of Translation objects pairing text with a language.
 */
namespace VelteVel.Views
{
	using System.Collections;

	/// <summary>
	/// Summary description for BLDData.
	/// </summary>
	public class BLDData
	{
		#region member variables 
		public string POS;
		public string Gloss;

		public ArrayList Translations = new ArrayList();

		#endregion 

		public class Translation
		{
			public string Text;
			public string Language;
			
			public Translation()
			{}
			
			public Translation(string strText, string strLanguage)
			{
				Text = strText;
				Language = strLanguage;
			}
		}
	}
}
