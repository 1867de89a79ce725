/*
 * Wraps the Word interop object model behind IAppHelper, keeping one application reference and one
 * document reference that the two setters store and the other methods read. Most methods check the
 * reference they need and return a fixed default (-1, null, an empty string or default page
 * settings) when it is unset, so the setters must be called first. ExportRTFData and
 * GetDocumentLanguageID both activate the stored document and build a Range from its current
 * selection. GetPageSettings converts the Word page setup from points into printer settings
 * measured in hundredths of an inch.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace VelteVel
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets code in another application domain call this helper
    /// through a proxy instead of receiving a serialized copy, so the COM references it holds stay
    /// in the domain that created it.
    /// </summary>
    class WordHelper : MarshalByRefObject, IAppHelper
    {
        /// <summary>
        /// Host application, set only through SetApplication. It stays null if that call received
        /// anything other than a Word Application. It supplies the selection, active document,
        /// custom dictionaries, UI language and user name, and methods that check it return their
        /// defaults while it is null.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application m_Application;
        /// <summary>
        /// Document the helper works on, set only through SetCurrentDocument. Nothing here ties it
        /// to m_Application, and while it is null the document-based methods give their empty
        /// results.
        /// </summary>
        private Document m_Document;

        #region IAppHelper Members

        /// <summary>
        /// Takes object and converts it with as, so null or a value of any other type leaves
        /// m_Application null without an exception. Any earlier application reference is replaced.
        /// </summary>
        public void SetApplication(object App)
        {
            m_Application = App as Microsoft.Office.Interop.Word.Application;
        }

        /// <summary>
        /// Replaces the current document. Passing null makes the document queries return null, -1
        /// or default settings, and makes ExportRTFData stop after filling the clipboard.
        /// </summary>
        public void SetCurrentDocument(Document Doc)
        {
            m_Document = Doc;
        }

        public string GetCustomDictionaryPath()
        {
            string strPath = null;
            if (m_Application == null) return strPath;
            Dictionary Dic = m_Application.CustomDictionaries.ActiveCustomDictionary;
            if (Dic != null)
                strPath = Dic.Path + m_Application.PathSeparator + Dic.Name;
            return strPath;
        }

        /// <summary>
        /// Places strRTFData on the clipboard under the format name strExportDataFormat and, when a
        /// document is set, pastes the clipboard over that document's current selection. Null or
        /// empty data makes the whole call do nothing. With no document the data is left only on
        /// the clipboard. A failure in either stage is rethrown as ApplicationException with the
        /// original as InnerException, so callers handle a single exception type.
        /// </summary>
        public void ExportRTFData(string strRTFData, string strExportDataFormat)
        {
            if ((strRTFData != null) && (strRTFData != String.Empty))
            {                
                bool bClipboardSuccess = true;
                try
                {
                    // The format name comes from the caller and is stored as given; this method
                    // never checks that it matches the contents of strRTFData.
                    DataObject da = new DataObject(strExportDataFormat, strRTFData);
                    // Clipboard access requires a single-threaded apartment thread, and it fails
                    // if another process holds the clipboard open; either failure throws here and
                    // is wrapped by the catch below.
                    Clipboard.SetDataObject(da);
                }
                catch (Exception ex)
                {
                    bClipboardSuccess = false;
                    // The wrapper is thrown from inside the catch, so the paste step below is
                    // never reached after a clipboard failure.
                    throw new ApplicationException("Clipboard error", ex);
                }

                if (bClipboardSuccess && (m_Document != null))
                {
                    // Paste in the RTF data using the current selection range
                    Range rg = null;
                    try
                    {
                        // Activation must come first. Selection belongs to the active window and
                        // ActiveDocument must be m_Document; otherwise the range would be read
                        // from, and the paste would land in, whichever document was active before.
                        m_Document.Activate();
                        // Start and End are boxed into object because the interop Range method
                        // takes its bounds as ref object parameters.
                        object oStart = m_Application.Selection.Start;
                        object oEnd = m_Application.Selection.End;
                        // When Start equals End (a bare caret) the range is empty and the paste
                        // inserts at the caret; with a selection, the pasted content replaces the
                        // selected text.
                        rg = m_Application.ActiveDocument.Range(ref oStart, ref oEnd);
                        rg.Paste();
                    }
                    catch (Exception ex)
                    {
                        // Any COM failure during activation, range creation or paste surfaces here
                        // under one message, and the data placed on the clipboard above stays
                        // there.
                        throw new ApplicationException("Word range export error", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Finds a custom document property by name and returns its value as object, whose runtime
        /// type depends on how the property was created; values written by SetDocumentProperty come
        /// back as strings. The collection is walked in order and the search stops at the first
        /// match. Returns null both when no document is set and when no property has that name, so
        /// callers cannot tell the two cases apart.
        /// </summary>
        public object GetDocumentProperty(string strProp)
        {
            object objStrReturn = null;
            if (m_Document != null)
            {
                // CustomDocumentProperties is exposed as an untyped object, so it is converted to
                // the Office DocumentProperties collection before it can be enumerated.
                DocumentProperties Props = m_Document.CustomDocumentProperties as DocumentProperties;                
                foreach (DocumentProperty CustomProp in Props)
                {
                    // C# string equality is ordinal and case-sensitive, so a property stored as
                    // "Author" is not found by "author".
                    if (CustomProp.Name == strProp)
                    {
                        objStrReturn = CustomProp.Value;
                        break;
                    }
                }
            }
            return objStrReturn;
        }

        /// <summary>
        /// Adds a custom property of string type with LinkToContent set to false, so strValue is
        /// stored as a fixed value and is not linked to document content. Does nothing when no
        /// document is set. GetDocumentProperty reads the value back under the same exact name.
        /// </summary>
        public void SetDocumentProperty(string strProperty, string strValue)
        {
            if (m_Document != null)
            {
                DocumentProperties Props = m_Document.CustomDocumentProperties as DocumentProperties;
                Props.Add(strProperty, false, MsoDocProperties.msoPropertyTypeString, strValue);
            }
        }

        /// <summary>
        /// Returns the host's user-interface language as an integer, or -1 when no application is
        /// set. The raw MsoLanguageID value is taken first as a fallback. It is then replaced by a
        /// .NET culture LCID for the English, French, German and Spanish variants listed in the
        /// switch. Any other language, or a listed one whose culture name the runtime does not
        /// know, returns the raw enum value unchanged.
        /// </summary>
        public int GetApplicationLanguageID()
        {
            int iLCID = -1;
            if (m_Application != null)
            {
                // Load a hashtable for easy conversion of Region CultureNames to LCIDs
                iLCID = (int)m_Application.Language;
                // The lookup table is rebuilt on every call from all cultures the runtime reports,
                // so which names resolve depends on the culture data installed on the machine.
                CultureInfo[] _RegionalCultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
                Hashtable RegionalCulturesbyName = new Hashtable();
                foreach (CultureInfo ci in _RegionalCultures)
                {
                    // Keys are culture names such as the regional "en-GB" or the neutral "fr";
                    // each value is the CultureInfo whose LCID the switch reads.
                    RegionalCulturesbyName.Add(ci.Name, ci);
                }

                // Get the first generic language from the application
                CultureInfo currentCulture = null;               
                // Each case maps one MsoLanguageID to a culture name, looks that name up, and
                // overwrites iLCID only on a hit. Example: msoLanguageIDEnglishUK looks up "en-GB"
                // and returns that culture's LCID, while a language with no case, such as Italian,
                // falls through and keeps the raw enum value cast to int.
                switch (m_Application.Language)
                {
                    case MsoLanguageID.msoLanguageIDEnglishAUS: currentCulture = RegionalCulturesbyName["en-AU"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishBelize: currentCulture = RegionalCulturesbyName["en-BZ"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishCanadian: currentCulture = RegionalCulturesbyName["en-CA"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishCaribbean: currentCulture = RegionalCulturesbyName["en-CB"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    // English Indonesia has no regional culture in this table and resolves to the
                    // neutral "en" culture, so it yields the neutral English LCID rather than a
                    // country-specific one.
                    case MsoLanguageID.msoLanguageIDEnglishIndonesia: currentCulture = RegionalCulturesbyName["en"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishIreland: currentCulture = RegionalCulturesbyName["en-IE"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishJamaica: currentCulture = RegionalCulturesbyName["en-JM"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishNewZealand: currentCulture = RegionalCulturesbyName["en-NZ"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishPhilippines: currentCulture = RegionalCulturesbyName["en-PH"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishSouthAfrica: currentCulture = RegionalCulturesbyName["en-ZA"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishTrinidadTobago: currentCulture = RegionalCulturesbyName["en-TT"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishUK: currentCulture = RegionalCulturesbyName["en-GB"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishUS: currentCulture = RegionalCulturesbyName["en-US"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDEnglishZimbabwe: currentCulture = RegionalCulturesbyName["en-ZW"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;

                    // French Locales
                    case MsoLanguageID.msoLanguageIDFrench: currentCulture = RegionalCulturesbyName["fr"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    // Cameroon and the other French regions here that name "fr" collapse to the
                    // neutral French culture, as plain French does. Only Canada, Luxembourg and
                    // Monaco get regional LCIDs, and French variants with no case return the raw
                    // enum value.
                    case MsoLanguageID.msoLanguageIDFrenchCameroon: currentCulture = RegionalCulturesbyName["fr"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchCanadian: currentCulture = RegionalCulturesbyName["fr-CA"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchCongoDRC: currentCulture = RegionalCulturesbyName["fr"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchCotedIvoire: currentCulture = RegionalCulturesbyName["fr"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchHaiti: currentCulture = RegionalCulturesbyName["fr"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchLuxembourg: currentCulture = RegionalCulturesbyName["fr-LU"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchMali: currentCulture = RegionalCulturesbyName["fr"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchMonaco: currentCulture = RegionalCulturesbyName["fr-MC"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchMorocco: currentCulture = RegionalCulturesbyName["fr"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchReunion: currentCulture = RegionalCulturesbyName["fr"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchSenegal: currentCulture = RegionalCulturesbyName["fr"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDFrenchWestIndies: currentCulture = RegionalCulturesbyName["fr"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    // Plain German maps to the neutral "de" culture, while Austria, Liechtenstein
                    // and Luxembourg get regional cultures. German variants with no case here,
                    // such as Swiss German, return the raw enum value.
                    case MsoLanguageID.msoLanguageIDGerman: currentCulture = RegionalCulturesbyName["de"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDGermanAustria: currentCulture = RegionalCulturesbyName["de-AT"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDGermanLiechtenstein: currentCulture = RegionalCulturesbyName["de-LI"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDGermanLuxembourg: currentCulture = RegionalCulturesbyName["de-LU"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    // Plain Spanish maps to the neutral "es" culture, and each Latin American
                    // region listed below maps to its own regional culture name.
                    case MsoLanguageID.msoLanguageIDSpanish: currentCulture = RegionalCulturesbyName["es"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishArgentina: currentCulture = RegionalCulturesbyName["es-AR"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishBolivia: currentCulture = RegionalCulturesbyName["es-BO"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishChile: currentCulture = RegionalCulturesbyName["es-CL"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishColombia: currentCulture = RegionalCulturesbyName["es-CO"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishCostaRica: currentCulture = RegionalCulturesbyName["es-CR"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishDominicanRepublic: currentCulture = RegionalCulturesbyName["es-DO"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishEcuador: currentCulture = RegionalCulturesbyName["es-EC"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishElSalvador: currentCulture = RegionalCulturesbyName["es-SV"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishGuatemala: currentCulture = RegionalCulturesbyName["es-GT"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishHonduras: currentCulture = RegionalCulturesbyName["es-HN"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    // Modern Sort also resolves to the neutral "es" culture, so it returns the
                    // same LCID as plain Spanish.
                    case MsoLanguageID.msoLanguageIDSpanishModernSort: currentCulture = RegionalCulturesbyName["es"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishNicaragua: currentCulture = RegionalCulturesbyName["es-NI"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishPanama: currentCulture = RegionalCulturesbyName["es-PA"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishParaguay: currentCulture = RegionalCulturesbyName["es-PY"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishPeru: currentCulture = RegionalCulturesbyName["es-PE"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishPuertoRico: currentCulture = RegionalCulturesbyName["es-PR"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishUruguay: currentCulture = RegionalCulturesbyName["es-UY"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                    case MsoLanguageID.msoLanguageIDSpanishVenezuela: currentCulture = RegionalCulturesbyName["es-VE"] as CultureInfo; 
                                                                    if (currentCulture != null) iLCID = currentCulture.LCID;
                                                                    break;
                }
            }
            return iLCID;
        }

        /// <summary>
        /// Returns the language assigned to the text in the stored document's current selection, as
        /// the Word language enum cast to int. Unlike GetApplicationLanguageID, no culture mapping
        /// is applied. Returns -1 unless both the application and the document are set.
        /// </summary>
        public int GetDocumentLanguageID()
        {
            int iLCID = -1;
            if ((m_Application != null) && (m_Document != null))
            {
                Range rg = null;
                // Activating first makes the selection read below belong to this document; as in
                // ExportRTFData, the document becomes the host's active one as a side effect.
                m_Document.Activate();
                object oStart = m_Application.Selection.Start;
                object oEnd = m_Application.Selection.End;
                // Copying the selection bounds into a new Range means LanguageID is read from
                // exactly the selected span.
                rg = m_Application.ActiveDocument.Range(ref oStart, ref oEnd);
                iLCID = (int)rg.LanguageID;
            }
            return iLCID;
        }

        /// <summary>
        /// Returns the language of the active custom dictionary, cast from the Word language enum.
        /// Returns -1 when no application is set or no custom dictionary is active. It reads the
        /// same dictionary as GetCustomDictionaryPath, so both results describe one file.
        /// </summary>
        public int GetDictionaryLanguageID()
        {
            int iLCID = -1;
            if (m_Application != null)
            {
                Dictionary Dic = m_Application.CustomDictionaries.ActiveCustomDictionary;
                if (Dic != null)
                    iLCID = (int)Dic.LanguageID;
            }
            return iLCID;
        }

        /// <summary>
        /// Returns the host's configured user name, or String.Empty when no application is set. The
        /// document getters below return null in the same situation, so callers must handle both
        /// forms of "nothing".
        /// </summary>
        public string GetUserName()
        {
            if (m_Application != null)
                return m_Application.UserName;
            return String.Empty;            
        }

        /// <summary>
        /// Returns the stored document's folder as the host reports it, or null when no document is
        /// set.
        /// </summary>
        public string GetCurrentDocumentDirectory()
        {
            if (m_Document != null)
                return m_Document.Path;
            return null;
        }

        /// <summary>
        /// Returns the stored document's file name as the host reports it, or null when no document
        /// is set.
        /// </summary>
        public string GetCurrentDocumentFileName()
        {
            if (m_Document != null)
                return m_Document.Name;
            return null;
        }

        /// <summary>
        /// Translates the stored document's page setup into a PageSettings for the default printer.
        /// The paper size is matched against that printer's list of sizes, and the four margins are
        /// converted from points to hundredths of an inch. With no document, or when a Word paper
        /// size has no case below or no matching printer entry, the paper size stays at the default
        /// PageSettings value. Only the paper size and margins are transferred.
        /// </summary>
        public PageSettings GetPageSettings()
        {
            // A new PageSettings starts from the default printer's settings; it is also the result
            // returned unchanged when no document is set.
            PageSettings Settings = new PageSettings();

            if (m_Document != null)
            {
                // A fresh PrintDocument targets the default printer, so the candidate sizes come
                // from that printer; a size the printer does not offer cannot be matched.
                PrintDocument pd = new PrintDocument();
                bool bFound = false;
                // Outer loop over printer sizes, inner switch on the document's size. Each pass
                // checks whether this printer entry has the PaperKind equal to the Word size, and
                // PageSetup.PaperSize is read from the host again on every pass.
                foreach (PaperSize Size in pd.PrinterSettings.PaperSizes)
                {                    
                    switch (m_Document.PageSetup.PaperSize)
                    {
                        // Example: a document set to A4 skips every printer entry until one
                        // reports PaperKind.A4, then stores that entry, with its name and
                        // dimensions, as the paper size.
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperA3:
                            if (Size.Kind == PaperKind.A3)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperA4:
                            if (Size.Kind == PaperKind.A4)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperLetter:
                            if (Size.Kind == PaperKind.Letter)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperLegal:
                            if (Size.Kind == PaperKind.Legal)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperExecutive:
                            if (Size.Kind == PaperKind.Executive)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperB4:
                            if (Size.Kind == PaperKind.B4)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperB5:
                            if (Size.Kind == PaperKind.B5)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperCSheet:
                            if (Size.Kind == PaperKind.CSheet)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaper10x14:
                            if (Size.Kind == PaperKind.Standard10x14)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaper11x17:
                            if (Size.Kind == PaperKind.Standard11x17)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperDSheet:
                            if (Size.Kind == PaperKind.DSheet)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperESheet:
                            if (Size.Kind == PaperKind.ESheet)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperA5:
                            if (Size.Kind == PaperKind.A5)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeB4:
                            if (Size.Kind == PaperKind.B4Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeB5:
                            if (Size.Kind == PaperKind.B5Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeB6:
                            if (Size.Kind == PaperKind.B6Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeItaly:
                            if (Size.Kind == PaperKind.ItalyEnvelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeMonarch:
                            if (Size.Kind == PaperKind.MonarchEnvelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopePersonal:
                            if (Size.Kind == PaperKind.PersonalEnvelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperFanfoldUS:
                            if (Size.Kind == PaperKind.USStandardFanfold)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperFanfoldStdGerman:
                            if (Size.Kind == PaperKind.GermanStandardFanfold)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperFanfoldLegalGerman:
                            if (Size.Kind == PaperKind.GermanLegalFanfold)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeDL:
                            if (Size.Kind == PaperKind.DLEnvelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeC5:
                            if (Size.Kind == PaperKind.C5Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeC3:
                            if (Size.Kind == PaperKind.C3Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeC4:
                            if (Size.Kind == PaperKind.C4Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeC6:
                            if (Size.Kind == PaperKind.C6Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelopeC65:
                            if (Size.Kind == PaperKind.C65Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperLetterSmall:
                            if (Size.Kind == PaperKind.LetterSmall)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperA4Small:
                            if (Size.Kind == PaperKind.A4Small)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperFolio:
                            if (Size.Kind == PaperKind.Folio)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperLedger:
                            if (Size.Kind == PaperKind.Ledger)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperNote:
                            if (Size.Kind == PaperKind.Note)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperQuarto:
                            if (Size.Kind == PaperKind.Quarto)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperStatement:
                            if (Size.Kind == PaperKind.Statement)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperTabloid:
                            if (Size.Kind == PaperKind.Tabloid)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelope9:
                            if (Size.Kind == PaperKind.Number9Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelope10:
                            if (Size.Kind == PaperKind.Number10Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelope11:
                            if (Size.Kind == PaperKind.Number11Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelope12:
                            if (Size.Kind == PaperKind.Number12Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperEnvelope14:
                            if (Size.Kind == PaperKind.Number14Envelope)
                            {
                                Settings.PaperSize = Size;
                                bFound = true;
                            }
                            break;
                        // For a custom size, the first printer entry of kind Custom supplies only
                        // its name. The new PaperSize takes the document's own page width and
                        // height, converted from points to hundredths of an inch, so a 612 by 792
                        // point page becomes 850 by 1100.
                        case Microsoft.Office.Interop.Word.WdPaperSize.wdPaperCustom:
                            if (Size.Kind == PaperKind.Custom)
                            {
                                // The int cast truncates rather than rounds: a 595.3 point width
                                // gives 826.8, which is stored as 826.
                                Settings.PaperSize = new PaperSize(Size.PaperName, (int)(m_Document.PageSetup.PageWidth/72.0f*100.0f), (int)(m_Document.PageSetup.PageHeight/72.0f*100.0f));
                                bFound = true;
                            }
                            break;
                    }
                    // Leaving at the first match means a later printer entry of the same kind
                    // never replaces the one chosen, and the remaining entries are not examined.
                    if (bFound)
                        break;
                }

                // Word reports margins in points, 72 to the inch, while PageSettings.Margins uses
                // hundredths of an inch, so each value is divided by 72 and multiplied by 100: a
                // 72 point margin becomes 100 and a 90 point margin becomes 125. Margins are set
                // whether or not a paper size was matched.
                Settings.Margins.Left = (int)((m_Document.PageSetup.LeftMargin / 72.0f) * 100.0f);
                Settings.Margins.Top = (int)((m_Document.PageSetup.TopMargin / 72.0f) * 100.0f);
                Settings.Margins.Right = (int)((m_Document.PageSetup.RightMargin / 72.0f) * 100.0f);
                Settings.Margins.Bottom = (int)((m_Document.PageSetup.BottomMargin / 72.0f) * 100.0f);
            }

            // The PageSettings is created anew on each call, so changing the returned object has
            // no effect on the document's page setup.
            return Settings;
        }

        #endregion IAppHelper Members
    }
}
