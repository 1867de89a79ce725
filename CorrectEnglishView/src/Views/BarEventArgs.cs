/*
 * Carries event data for ErrorResultChart clicks: the clicked row's BarData, its index in the bar
 * list, and the rectangle that was hit. That rectangle is the checkbox, title or fill, depending
 * on which event is raised.
 */
namespace VelteVel.Views
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Summary description for BarEventArgs.
    /// </summary>
    public class BarEventArgs : EventArgs
    {
        public VelteVel.Views.ResultChart.BarData Data;
        public Rectangle BarBounds;
        public int BarIndex;

        public BarEventArgs(VelteVel.Views.ResultChart.BarData data, 
            int intBarIndex, Rectangle rcBarbounds)
        {
            Data = data;
            BarIndex = intBarIndex;
            BarBounds = rcBarbounds;
        }
    }
}
