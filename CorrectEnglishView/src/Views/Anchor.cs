using System;
using System.Drawing;

namespace VelteVel.Views
{
	/// <summary>
	/// The edge of a popup an anchor (or a pointer) sits on.
	/// </summary>
	public enum AnchorOrientation
	{
		Top,
		Right,
		Bottom,
		Left
	}

	/// <summary>
	/// A point on the edge of the error tooltip, in its parent's coordinates, from which the
	/// pointer to the marked text can start. Location is a field so its X and Y can be set one by
	/// one.
	/// </summary>
	public struct Anchor
	{
		/// <summary>
		/// Where the anchor is.
		/// </summary>
		public Point Location;

		/// <summary>
		/// Which edge it is on.
		/// </summary>
		public AnchorOrientation Orientation;
	}
}
