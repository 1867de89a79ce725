// Stand-in for the Office core interop (Microsoft.Office.Core): ribbon, legacy command bars, document
// properties and language IDs, with only the members the add-in and the stand-in host call. Plain C#, no COM.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
	/// <summary>
	/// Implemented by an add-in that adds to the ribbon.
	/// </summary>
	public interface IRibbonExtensibility
	{
		/// <summary>
		/// The ribbon XML for the ribbon named RibbonID, or null for none.
		/// </summary>
		string GetCustomUI(string RibbonID);
	}

	/// <summary>
	/// The ribbon control passed to a callback.
	/// </summary>
	public interface IRibbonControl
	{
	}

	/// <summary>
	/// Handler of a command bar button's Click.
	/// </summary>
	public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

	public enum MsoBarPosition
	{
		msoBarTop = 1
	}

	public enum MsoControlType
	{
		msoControlButton = 1
	}

	public enum MsoButtonStyle
	{
		msoButtonIconAndCaption = 3
	}

	/// <summary>
	/// The legacy toolbars of a host window.
	/// </summary>
	public class CommandBars : List<CommandBar>
	{
		/// <summary>
		/// Adds a toolbar named Name and returns it.
		/// </summary>
		public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
		{
			CommandBar bar = new CommandBar();
			bar.Name = Name as string;
			Add(bar);
			return bar;
		}
	}

	/// <summary>
	/// A legacy toolbar.
	/// </summary>
	public class CommandBar
	{
		public string Name;
		public bool Visible;
		public readonly CommandBarControls Controls = new CommandBarControls();
	}

	/// <summary>
	/// The buttons of a toolbar.
	/// </summary>
	public class CommandBarControls : List<CommandBarButton>
	{
		/// <summary>
		/// Adds a button at the end of the toolbar and returns it; the stand-in knows buttons only.
		/// </summary>
		public CommandBarButton Add(object Type, object Id, object Parameter, object Before, object Temporary)
		{
			if (!MsoControlType.msoControlButton.Equals(Type))
			{
				throw new ArgumentException("Only buttons are supported.", "Type");
			}
			CommandBarButton button = new CommandBarButton();
			Add(button);
			return button;
		}
	}

	/// <summary>
	/// A toolbar button.
	/// </summary>
	public class CommandBarButton
	{
		public string Caption;
		public MsoButtonStyle Style;
		public stdole.IPictureDisp Picture;
		public stdole.IPictureDisp Mask;
		public event _CommandBarButtonEvents_ClickEventHandler Click;

		/// <summary>
		/// Presses the button: raises Click.
		/// </summary>
		public void Execute()
		{
			bool blnCancelDefault = false;
			if (Click != null)
			{
				Click(this, ref blnCancelDefault);
			}
		}
	}

	public enum MsoDocProperties
	{
		msoPropertyTypeString = 4
	}

	/// <summary>
	/// A custom document property.
	/// </summary>
	public class DocumentProperty
	{
		public string Name;
		public object Value;
	}

	/// <summary>
	/// The custom properties of a document.
	/// </summary>
	public class DocumentProperties : List<DocumentProperty>
	{
		/// <summary>
		/// Adds a property and returns it.
		/// </summary>
		public DocumentProperty Add(string Name, bool LinkToContent, MsoDocProperties Type, object Value)
		{
			DocumentProperty property = new DocumentProperty();
			property.Name = Name;
			property.Value = Value;
			Add(property);
			return property;
		}
	}

	/// <summary>
	/// Office language IDs (the Windows LCIDs).
	/// </summary>
	public enum MsoLanguageID
	{
		msoLanguageIDEnglishAUS = 3081,
		msoLanguageIDEnglishBelize = 10249,
		msoLanguageIDEnglishCanadian = 4105,
		msoLanguageIDEnglishCaribbean = 9225,
		msoLanguageIDEnglishIndonesia = 14345,
		msoLanguageIDEnglishIreland = 6153,
		msoLanguageIDEnglishJamaica = 8201,
		msoLanguageIDEnglishNewZealand = 5129,
		msoLanguageIDEnglishPhilippines = 13321,
		msoLanguageIDEnglishSouthAfrica = 7177,
		msoLanguageIDEnglishTrinidadTobago = 11273,
		msoLanguageIDEnglishUK = 2057,
		msoLanguageIDEnglishUS = 1033,
		msoLanguageIDEnglishZimbabwe = 12297,
		msoLanguageIDFrench = 1036,
		msoLanguageIDFrenchCameroon = 11276,
		msoLanguageIDFrenchCanadian = 3084,
		msoLanguageIDFrenchCongoDRC = 9228,
		msoLanguageIDFrenchCotedIvoire = 12300,
		msoLanguageIDFrenchHaiti = 15372,
		msoLanguageIDFrenchLuxembourg = 5132,
		msoLanguageIDFrenchMali = 13324,
		msoLanguageIDFrenchMonaco = 6156,
		msoLanguageIDFrenchMorocco = 14348,
		msoLanguageIDFrenchReunion = 8204,
		msoLanguageIDFrenchSenegal = 10252,
		msoLanguageIDFrenchWestIndies = 7180,
		msoLanguageIDGerman = 1031,
		msoLanguageIDGermanAustria = 3079,
		msoLanguageIDGermanLiechtenstein = 5127,
		msoLanguageIDGermanLuxembourg = 4103,
		msoLanguageIDSpanish = 1034,
		msoLanguageIDSpanishArgentina = 11274,
		msoLanguageIDSpanishBolivia = 16394,
		msoLanguageIDSpanishChile = 13322,
		msoLanguageIDSpanishColombia = 9226,
		msoLanguageIDSpanishCostaRica = 5130,
		msoLanguageIDSpanishDominicanRepublic = 7178,
		msoLanguageIDSpanishEcuador = 12298,
		msoLanguageIDSpanishElSalvador = 17418,
		msoLanguageIDSpanishGuatemala = 4106,
		msoLanguageIDSpanishHonduras = 18442,
		msoLanguageIDSpanishModernSort = 3082,
		msoLanguageIDSpanishNicaragua = 19466,
		msoLanguageIDSpanishPanama = 6154,
		msoLanguageIDSpanishParaguay = 15370,
		msoLanguageIDSpanishPeru = 10250,
		msoLanguageIDSpanishPuertoRico = 20490,
		msoLanguageIDSpanishUruguay = 14346,
		msoLanguageIDSpanishVenezuela = 8202
	}
}
