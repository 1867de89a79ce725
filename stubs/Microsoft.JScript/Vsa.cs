// Stand-in for Microsoft.Vsa (the script engine host interfaces of Microsoft.Vsa.dll),
// with only the members the proxy PAC code calls.
using System.Reflection;

namespace Microsoft.Vsa
{
	/// <summary>Kind of an item added to an engine.</summary>
	public enum VsaItemType
	{
		Reference,
		Code
	}

	/// <summary>Options of an item added to an engine.</summary>
	public enum VsaItemFlag
	{
		None
	}

	/// <summary>A script engine: items in, compile, run.</summary>
	public interface IVsaEngine
	{
		/// <summary>Unique name of this engine.</summary>
		string RootMoniker { get; set; }

		/// <summary>Host site told about compile errors.</summary>
		IVsaSite Site { get; set; }

		/// <summary>Namespace of the compiled code.</summary>
		string RootNamespace { get; set; }

		/// <summary>The items (references, code) of this engine.</summary>
		IVsaItems Items { get; }

		/// <summary>The compiled code; a type in it holds the script's global functions.</summary>
		Assembly Assembly { get; }

		/// <summary>Makes the engine ready to take items.</summary>
		void InitNew();

		/// <summary>Compiles the code items; false when the script has errors.</summary>
		bool Compile();

		/// <summary>Runs the compiled global code.</summary>
		void Run();

		/// <summary>Releases the engine.</summary>
		void Close();
	}

	/// <summary>The items of an engine.</summary>
	public interface IVsaItems
	{
		/// <summary>Adds an item of the given kind.</summary>
		IVsaItem CreateItem(string name, VsaItemType itemType, VsaItemFlag itemFlag);
	}

	/// <summary>An item of an engine.</summary>
	public interface IVsaItem
	{
	}

	/// <summary>An assembly the script may use.</summary>
	public interface IVsaReferenceItem : IVsaItem
	{
		/// <summary>File name of the assembly, e.g. "System.dll".</summary>
		string AssemblyName { get; set; }
	}

	/// <summary>Script source.</summary>
	public interface IVsaCodeItem : IVsaItem
	{
		/// <summary>The script text.</summary>
		string SourceText { get; set; }
	}

	/// <summary>A compile error handed to the site.</summary>
	public interface IVsaError
	{
	}

	/// <summary>The host side of an engine.</summary>
	public interface IVsaSite
	{
		void GetCompiledState(out byte[] pe, out byte[] debugInfo);

		bool OnCompilerError(IVsaError error);

		object GetGlobalInstance(string name);

		object GetEventSourceInstance(string itemName, string eventSourceName);

		void Notify(string notify, object info);
	}
}
