/*
 * Translates a System.Drawing.Printing.PaperKind into Word's WdPaperSize and writes it to the page
 * setup of the Word application's active document. It also finds a folder under the machine-wide
 * common application data directory and prepares it for use. For paper sizes, kinds with a named
 * Word equivalent get that value and the rest fall back to wdPaperCustom. For the folder,
 * PrepareAppDataPath builds the path, runs a permission demand through
 * CheckFileReadWritePermission, creates the folder when it is absent and reports the outcome as a
 * bool plus an out path. Some failures are shown to the user with a MessageBox and one is silent,
 * but none are thrown, so callers must test the returned bool before trusting the path.
 */
using System;
using System.Drawing.Printing;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using System.IO;
using System.Security.Permissions;

namespace VelteVel
{
    /// <summary>
    /// Holds only static helpers and no fields, so its methods share no state and can be called in
    /// any order; the only link between them is that PrepareAppDataPath calls
    /// CheckFileReadWritePermission.
    /// </summary>
    class Utility
    {
        /// <summary>
        /// Each matching case writes exactly one property, ActiveDocument.PageSetup.PaperSize, so
        /// Word must have an active document when this runs; a null appWord fails for any value
        /// that matches a case, but does nothing for a value with no case.
        /// </summary>
        public static void SetWordPaperSize(Microsoft.Office.Interop.Word.Application appWord, PaperKind paperkind)
        {
            // There is no default branch, so a PaperKind with no case, including an integer cast
            // to PaperKind outside the enum, leaves the document's paper size unchanged. Only
            // PaperSize is written; page width, height and orientation are never set here.
            switch (paperkind)
            {
                // A2 gets wdPaperCustom, the same fallback every case below uses when the mapping
                // names no specific Word member.
                case PaperKind.A2:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.A3:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperA3;
                    break;
                case PaperKind.A3Extra:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.A3ExtraTransverse:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                // Rotated and transverse kinds are not turned into a base size plus an
                // orientation: A3 maps to wdPaperA3, but A3Rotated maps to wdPaperCustom, and
                // Orientation is left alone.
                case PaperKind.A3Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.A3Transverse:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                // Example: PaperKind.A4 selects wdPaperA4, while A4Extra, A4Plus, A4Rotated and
                // A4Transverse below all select wdPaperCustom; among the A4 variants only A4Small
                // has its own Word value.
                case PaperKind.A4:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperA4;
                    break;
                case PaperKind.A4Extra:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.A4Plus:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.A4Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.A4Small:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperA4Small;
                    break;
                case PaperKind.A4Transverse:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.A5:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperA5;
                    break;
                case PaperKind.A5Extra:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.A5Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.A5Transverse:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                // A6 and A6Rotated have no Word member in this mapping, so both become custom even
                // though A5 above maps directly.
                case PaperKind.A6:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.A6Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.APlus:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.B4:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperB4;
                    break;
                // Envelope kinds that have a Word counterpart map to the matching wdPaperEnvelope
                // member, for example B4Envelope to wdPaperEnvelopeB4, while the Jis, Extra and
                // Transverse B variants become custom.
                case PaperKind.B4Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeB4;
                    break;
                case PaperKind.B4JisRotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.B5:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperB5;
                    break;
                case PaperKind.B5Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeB5;
                    break;
                case PaperKind.B5Extra:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.B5JisRotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.B5Transverse:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.B6Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeB6;
                    break;
                case PaperKind.B6Jis:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.B6JisRotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.BPlus:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                // The C series envelopes C3, C4, C5, C65 and C6 each map one-to-one onto Word's
                // envelope members of the same name.
                case PaperKind.C3Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeC3;
                    break;
                case PaperKind.C4Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeC4;
                    break;
                case PaperKind.C5Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeC5;
                    break;
                case PaperKind.C65Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeC65;
                    break;
                case PaperKind.C6Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeC6;
                    break;
                // CSheet, DSheet and ESheet map one-to-one onto Word's sheet members.
                case PaperKind.CSheet:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCSheet;
                    break;
                // PaperKind.Custom also yields wdPaperCustom, so after this call a custom value in
                // Word cannot tell a truly custom size apart from any of the kinds that fell back
                // to custom.
                case PaperKind.Custom:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.DLEnvelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeDL;
                    break;
                case PaperKind.DSheet:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperDSheet;
                    break;
                case PaperKind.ESheet:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperESheet;
                    break;
                case PaperKind.Executive:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperExecutive;
                    break;
                case PaperKind.Folio:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperFolio;
                    break;
                // The fanfold names differ between the two enums: GermanLegalFanfold goes to
                // wdPaperFanfoldLegalGerman and GermanStandardFanfold to wdPaperFanfoldStdGerman,
                // while USStandardFanfold at the end becomes custom.
                case PaperKind.GermanLegalFanfold:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperFanfoldLegalGerman;
                    break;
                case PaperKind.GermanStandardFanfold:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperFanfoldStdGerman;
                    break;
                case PaperKind.InviteEnvelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.IsoB4:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.ItalyEnvelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeItaly;
                    break;
                // Every Japanese postcard and envelope kind, rotated or not, becomes
                // wdPaperCustom.
                case PaperKind.JapaneseDoublePostcard:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseDoublePostcardRotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseEnvelopeChouNumber3:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseEnvelopeChouNumber3Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseEnvelopeChouNumber4:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseEnvelopeChouNumber4Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseEnvelopeKakuNumber2:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseEnvelopeKakuNumber2Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseEnvelopeKakuNumber3:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseEnvelopeKakuNumber3Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseEnvelopeYouNumber4:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapaneseEnvelopeYouNumber4Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapanesePostcard:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.JapanesePostcardRotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                // Ledger, Legal, Letter and LetterSmall have direct Word members; the Extra, Plus,
                // Rotated and Transverse variants of Legal and Letter do not and become custom.
                case PaperKind.Ledger:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperLedger;
                    break;
                case PaperKind.Legal:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperLegal;
                    break;
                case PaperKind.LegalExtra:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Letter:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperLetter;
                    break;
                case PaperKind.LetterExtra:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.LetterExtraTransverse:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.LetterPlus:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.LetterRotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.LetterSmall:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperLetterSmall;
                    break;
                case PaperKind.LetterTransverse:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.MonarchEnvelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopeMonarch;
                    break;
                case PaperKind.Note:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperNote;
                    break;
                // Numbered envelopes map by number, Number9Envelope to wdPaperEnvelope9 through
                // Number14Envelope to wdPaperEnvelope14; the cases are not in numeric order, which
                // has no effect because each one ends in break.
                case PaperKind.Number10Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelope10;
                    break;
                case PaperKind.Number11Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelope11;
                    break;
                case PaperKind.Number12Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelope12;
                    break;
                case PaperKind.Number14Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelope14;
                    break;
                case PaperKind.Number9Envelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelope9;
                    break;
                // PersonalEnvelope maps directly to wdPaperEnvelopePersonal, while InviteEnvelope
                // above becomes custom.
                case PaperKind.PersonalEnvelope:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperEnvelopePersonal;
                    break;
                // All Prc kinds, sheets and envelopes alike, rotated or not, become wdPaperCustom.
                case PaperKind.Prc16K:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Prc16KRotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Prc32K:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Prc32KBig:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Prc32KBigRotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Prc32KRotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber1:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber10:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber10Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber1Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber2:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber2Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber3:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber3Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber4:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber4Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber5:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber5Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber6:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber6Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber7:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber7Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber8:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber8Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber9:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.PrcEnvelopeNumber9Rotated:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Quarto:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperQuarto;
                    break;
                // Of the StandardNxM kinds only 10x14 and 11x17 have Word members (wdPaper10x14
                // and wdPaper11x17); 10x11, 12x11, 15x11 and 9x11 become custom.
                case PaperKind.Standard10x11:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Standard10x14:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaper10x14;
                    break;
                case PaperKind.Standard11x17:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaper11x17;
                    break;
                case PaperKind.Standard12x11:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Standard15x11:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Standard9x11:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.Statement:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperStatement;
                    break;
                // Tabloid has its own Word member, separate from Ledger, while TabloidExtra falls
                // back to custom.
                case PaperKind.Tabloid:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperTabloid;
                    break;
                case PaperKind.TabloidExtra:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
                case PaperKind.USStandardFanfold:
                    appWord.ActiveDocument.PageSetup.PaperSize = WdPaperSize.wdPaperCustom;
                    break;
            }
        }

        //Send back a Application Data Folder
        public static bool PrepareAppDataPath(out string strApplicationDataPath)
        {
            // Returns true only when the common folder was found, the permission demand passed,
            // and the folder already existed or was created. The out parameter is assigned
            // string.Empty first, which C# requires on every path. It stays empty if the folder
            // lookup fails, but it already holds the full combined path when the later permission
            // check or creation fails.
            bool bStatus = true;
            strApplicationDataPath = string.Empty;

            // Only SecurityException is caught here; any other exception from GetFolderPath
            // reaches the caller unchanged.
            try
            {
                strApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
            catch (System.Security.SecurityException)
            {
                // The string.Format call has no placeholders, so the text passes through as is;
                // the message box blocks this method until the user dismisses it.
                MessageBox.Show(string.Format("Not enough permission to access system data"));
                // Clearing the flag here is what makes the block below skip all remaining work.
                bStatus = false;
            }

            // Skipped when the folder lookup failed, so no path combining, permission check or
            // directory creation is attempted, and false is returned with an empty path.
            if (bStatus)
            {
                // The separator is placed inside the second argument, so two nested folder levels
                // are added under the common folder. For example, "C:\ProgramData" becomes
                // "C:\ProgramData\Torsaren\CorrectEnglish".
                strApplicationDataPath = Path.Combine(strApplicationDataPath, string.Format("Torsaren{0}CorrectEnglish",
                Path.DirectorySeparatorChar));

                // This result decides both whether the message below is shown and whether the
                // directory is created; on false the method returns with the path filled in but no
                // folder made.
                bStatus = CheckFileReadWritePermission(strApplicationDataPath);

                if (!bStatus)
                {
                    // The message includes the resolved path so the user can see which folder the
                    // check covered; the method still returns false afterwards.
                    MessageBox.Show(string.Format("Not enough permission to read write at {0}", strApplicationDataPath));
                }
                else
                {
                    // CreateDirectory also creates the missing Torsaren parent level. It is
                    // skipped when the folder is already there.
                    if (!Directory.Exists(strApplicationDataPath))
                    {
                        // Any exception from CreateDirectory, such as an IO or access error, is
                        // caught and only turns the result false; unlike the two failures above,
                        // no message is shown.
                        try
                        {
                            Directory.CreateDirectory(strApplicationDataPath);
                        }
                        catch (Exception)
                        {
                            bStatus = false;
                        }
                    }
                }
            }

            // The single return gives the combined outcome of the lookup, the permission check and
            // the optional creation.
            return bStatus;
        }

        //Checks if a directory has read and write access
        public static bool CheckFileReadWritePermission(string strApplicationDataPath)
        {
            // Returns true unless the demand below throws SecurityException. The parameter is a
            // copy of the caller's string reference, so reassigning it on the next line does not
            // change the caller's variable, including PrepareAppDataPath's out path.
            bool bStatus = true;
            strApplicationDataPath = Path.Combine(strApplicationDataPath, string.Format("Torsaren{0}Correct English", 
                    Path.DirectorySeparatorChar));

            // AllAccess combines Read, Write, Append and PathDiscovery for the given path; the
            // constructor rejects a relative or malformed path by throwing, and that exception is
            // not caught here.
            FileIOPermission filePermission = new FileIOPermission(FileIOPermissionAccess.AllAccess, strApplicationDataPath);
            try
            {
                // Demand checks the code access security grants of the code on the call stack; it
                // does not open the path or read the file system's access control lists, so
                // success says nothing about whether the folder exists.
                filePermission.Demand();
            }
            catch (System.Security.SecurityException)
            {
                // Only a failed demand becomes false; other exceptions leave the method unhandled.
                bStatus = false;
            }

            // The result reflects only whether the demand passed; the method creates and changes
            // nothing on disk.
            return bStatus;
        }
    }
}
