/*
 * Stores the layout for one chart row: checkbox, title, filled-value and full-track rectangles,
 * plus the row's text and its BarData. ErrorResultChart.UpdateData creates these, and the paint
 * and mouse code only reads them.
 */
namespace VelteVel.Views
{
	using System.Drawing;

	using VelteVel.Views.ResultChart;

	/// <summary>
	/// Summary description for Bar.
	/// </summary>
	internal class Bar
	{
		public Rectangle CheckBounds;
		public Rectangle TitleBounds;
		/// <summary>
		/// Holds only the filled part of the track, whose width is proportional to the value;
		/// Bounds holds the full track.
		/// </summary>
		public Rectangle BarBounds;
		public Rectangle Bounds;
		public string Title;
		public string BarText;
		public VelteVel.Views.ResultChart.BarData Data;
		public Point BarLocation
		{
			get { return BarBounds.Location; }
			set
			{
				// BarBounds is a field, not a property, so its X and Y can be set in place. Only
				// the fill rectangle moves, and its size stays the same.
				BarBounds.X = value.X; 
				BarBounds.Y = value.Y;
			}
		}

		public bool DisplayTooltip = true;
		
		public Bar(Rectangle rcCheckBounds,
			Rectangle rcTitleBounds, 
			Rectangle rcBarBounds,
			Rectangle rcBounds,
			string strTitle, 
			BarData data)
		{
			CheckBounds = rcCheckBounds;
			TitleBounds = rcTitleBounds;
			BarBounds = rcBarBounds;
			Bounds = rcBounds;
			Title = strTitle;
			Data = data;
		}
	}
}
