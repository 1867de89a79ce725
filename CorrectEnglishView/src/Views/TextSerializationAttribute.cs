using System;

namespace VelteVel.Views
{
	/// <summary>
	/// Marks fields and properties. Visible must be passed explicitly, since the only constructor
	/// takes it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field|AttributeTargets.Property)]
	internal class TextSerializationAttribute : Attribute
	{
		private bool	m_blnVisible = true;

		/// <summary>
		/// Gets whether the target should be visible in the serialization dialog.
		/// </summary>
		public bool Visible
		{
			get { return m_blnVisible; }
			set {m_blnVisible = value; }
		}

		public TextSerializationAttribute(bool blnVisible)
		{
			m_blnVisible = blnVisible;
		}
	}
}
