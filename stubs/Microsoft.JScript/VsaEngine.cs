// Stand-in for Microsoft.JScript.Vsa.VsaEngine (the JScript engine of Microsoft.JScript.dll):
// the script is parsed and run by Jint instead of being compiled to IL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Jint;
using Jint.Native;
using Microsoft.Vsa;

namespace Microsoft.JScript.Vsa
{
	/// <summary>
	/// A JScript engine: code items are joined, parsed by Jint on Compile and run on Run.
	/// Reference items let the script use that assembly's types (e.g. System.Net.Dns), and catch their exceptions.
	/// </summary>
	public class VsaEngine : IVsaEngine, IVsaItems
	{
		#region Fields

		private List<VsaItem> m_lstItems = new List<VsaItem>();

		private Prepared<Acornima.Ast.Script> m_Script;

		private bool m_blnCompiled = false;

		private Engine m_Jint = null;

		#endregion

		/// <summary>Creates an engine; fast mode makes no difference here.</summary>
		public VsaEngine(bool fast)
		{
		}

		#region IVsaEngine Members

		/// <summary>Unique name of this engine.</summary>
		public string RootMoniker { get; set; }

		/// <summary>Host site told about compile errors.</summary>
		public IVsaSite Site { get; set; }

		/// <summary>Namespace of the compiled code.</summary>
		public string RootNamespace { get; set; }

		/// <summary>The items of this engine.</summary>
		public IVsaItems Items
		{
			get { return this; }
		}

		/// <summary>The assembly holding <see cref="ScriptGlobals"/>, whose functions call into the running script.</summary>
		public Assembly Assembly
		{
			get
			{
				if (m_Jint == null)
					throw new InvalidOperationException("Engine not running");
				return typeof(ScriptGlobals).Assembly;
			}
		}

		/// <summary>Makes the engine ready to take items.</summary>
		public void InitNew()
		{
			m_lstItems.Clear();
			m_blnCompiled = false;
			m_Jint = null;
		}

		/// <summary>Parses the joined code items; a syntax error goes to the site and gives false.</summary>
		public bool Compile()
		{
			StringBuilder sbSource = new StringBuilder();
			foreach (VsaItem item in m_lstItems)
			{
				if (item.Type == VsaItemType.Code)
					sbSource.Append(item.SourceText).Append('\n');
			}
			try
			{
				m_Script = Engine.PrepareScript(sbSource.ToString(), RootMoniker);
			}
			catch (Exception ex)
			{
				if (Site != null)
					Site.OnCompilerError(new VsaError(ex.Message));
				return false;
			}
			m_blnCompiled = true;
			return true;
		}

		/// <summary>Runs the script's global code.</summary>
		public void Run()
		{
			if (!m_blnCompiled)
				throw new InvalidOperationException("Engine not compiled");

			List<Assembly> lstRefs = new List<Assembly>();
			foreach (VsaItem item in m_lstItems)
			{
				if (item.Type == VsaItemType.Reference)
					lstRefs.Add(Assembly.Load(Path.GetFileNameWithoutExtension(item.AssemblyName)));
			}
			m_Jint = new Engine(options => options.AllowClr(lstRefs.ToArray()).CatchClrExceptions());
			m_Jint.Execute(in m_Script);
		}

		/// <summary>Releases the running script.</summary>
		public void Close()
		{
			m_Jint = null;
			m_lstItems.Clear();
			m_blnCompiled = false;
		}

		#endregion

		#region IVsaItems Members

		/// <summary>Adds an item of the given kind.</summary>
		public IVsaItem CreateItem(string name, VsaItemType itemType, VsaItemFlag itemFlag)
		{
			VsaItem item = new VsaItem(itemType);
			m_lstItems.Add(item);
			return item;
		}

		#endregion

		/// <summary>
		/// Calls a global function of the running script; null when the script defines none by that name.
		/// </summary>
		internal object CallGlobal(string strName, params object[] args)
		{
			JsValue fn = m_Jint.GetValue(strName);
			if (fn.IsUndefined())
				return null;
			return m_Jint.Invoke(fn, args).ToObject();
		}
	}

	/// <summary>
	/// The script's global functions as the compiled JScript type shows them:
	/// (this, engine, closure, arguments...).
	/// </summary>
	internal static class ScriptGlobals
	{
		public static object FindProxyForURL(object thisObj, object engine, object closure, string url, string host)
		{
			return ((VsaEngine)engine).CallGlobal("FindProxyForURL", url, host);
		}
	}

	/// <summary>A reference or code item.</summary>
	internal class VsaItem : IVsaReferenceItem, IVsaCodeItem
	{
		internal VsaItemType Type;

		internal VsaItem(VsaItemType type)
		{
			Type = type;
		}

		public string AssemblyName { get; set; }

		public string SourceText { get; set; }
	}

	/// <summary>A compile error: its text is the parser's message.</summary>
	internal class VsaError : IVsaError
	{
		private string m_strMessage;

		internal VsaError(string strMessage)
		{
			m_strMessage = strMessage;
		}

		public override string ToString()
		{
			return m_strMessage;
		}
	}
}
