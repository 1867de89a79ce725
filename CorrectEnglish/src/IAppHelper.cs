/*
 * Defines the contract for a host-application helper. Callers first hand it the host application
 * and the current document. They can then query language IDs, the dictionary path, user and file
 * details, page settings and custom properties, or paste RTF data.
 */
using System.Drawing.Printing;
using Microsoft.Office.Interop.Word;

namespace VelteVel
{    
    interface IAppHelper
    {
        // Setters
        void SetApplication(object App);
        void SetCurrentDocument(Document Doc);

        string GetCustomDictionaryPath();
        void ExportRTFData(string strRTFData, string strExportDataFormat);
        object GetDocumentProperty(string strProp);
        void SetDocumentProperty(string strProperty, string strValue);
        int GetApplicationLanguageID();
        int GetDocumentLanguageID();
        int GetDictionaryLanguageID();
        string GetUserName();
        string GetCurrentDocumentDirectory();
        string GetCurrentDocumentFileName();      
        PageSettings GetPageSettings();
    }
}
