/*
 * Measures points relative to the settable origin Axis, giving each point's offset, distance and
 * angle in degrees from that origin.
 */
using System;
using System.Drawing;

namespace VelteVel.Views
{
    public class Vector
    {
        #region Properties Implementation
    
        public Point Axis
        {
            get { return m_ptAxis; }
            set { m_ptAxis = value; }
        }
        private Point m_ptAxis = Point.Empty;

        #endregion

        #region Vector Calculations Implementation

        public Point GetTranslatedPoint(Point pt)
        {
            // Offset from Axis, e.g. pt (5,3) with Axis (2,1) gives (3,2).
            return new Point(pt.X - m_ptAxis.X,
                             pt.Y - m_ptAxis.Y);
        }

        public double GetDistance(Point pt)
        {
            // Measures the distance (vector's magnitude).

            double dblRetVal = 0;
            float rgLen0 = pt.X - m_ptAxis.X,
                rgLen1 = pt.Y - m_ptAxis.Y;

            rgLen0 *= rgLen0;
            rgLen1 *= rgLen1;

            // Euclidean length of the offset; offset (3,4) gives 5.
            dblRetVal = Math.Sqrt(rgLen0 + rgLen1);
            return dblRetVal;
        }

        public double GetAngle(Point pt)
        {
            double dblRetVal = 0;
            Point ptXlated = this.GetTranslatedPoint(pt);
            double dblDist = this.GetDistance(pt);

            // Cosine of the angle from the positive X direction; when pt equals Axis this is 0/0,
            // giving NaN.
            dblRetVal = ptXlated.X / dblDist;
            dblRetVal = Math.Acos(dblRetVal);
            dblRetVal /= Math.PI;
            dblRetVal *= 180;

            // Acos only yields 0 to 180, so a positive Y is mirrored: offset (0,5) gives 90, then
            // 270.
            if (ptXlated.Y > 0)
                dblRetVal = 360 - dblRetVal;

            return dblRetVal;
        }

        #endregion
    }
}
