using System;

namespace VelteVel.Views
{
	/// <summary>
	/// Language IDs of the description languages (ApplicationOptions.DescLangID). Constants, so
	/// they can label the cases of a switch.
	/// </summary>
	public sealed class LCID
	{
		public const int English_US = 1033;
		public const int English_UK = 2057;
		public const int Spanish = 10;
		public const int German = 7;
		public const int French = 12;
		public const int Japanese = 17;
		public const int Korean = 18;
		public const int Chinese = 4;
		public const int ChineseTraditional = 31748;

		/// <summary>
		/// The class only holds constants.
		/// </summary>
		private LCID()
		{
		}
	}
}
