/*
 * Holds plain data for one chart row: title, centered text, a value within MinRange to MaxRange,
 * check state, colour, description and a free Tag. ErrorResultChart.UpdateData reads Value against
 * the range to size the fill, and clicks on the checkbox rewrite CheckState. The defaults are a 0
 * to 1 range, an Unchecked state and empty strings.
 */
namespace VelteVel.Views.ResultChart
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for BarData.
    /// </summary>
    public class BarData
    {
        public object Tag = null;
        public string Title = string.Empty;
        /// <summary>
        /// This text is drawn centered on the bar. The empty default therefore shows nothing.
        /// </summary>
        public string Text = string.Empty;
        public float MinRange = 0;
        public float MaxRange = 1;
        public float Value = 0;
        public string Description = string.Empty;
        public Color BarColor = Color.FromArgb(130, 175, 211);
        public CheckState CheckState = CheckState.Unchecked;

        /// <summary>
        /// This overload keeps the 0 to 1 range, so Value reads as a fraction: 0.5 fills half the
        /// track.
        /// </summary>
        public BarData(string strTitle, float fltValue)
        {
            Title = strTitle;
            Value = fltValue;
        }

        /// <summary>
        /// Values outside the range are not rejected here. The chart clamps only values above
        /// MaxRange.
        /// </summary>
        public BarData(string strTitle, float fltMinRange,
            float fltMaxRange, float fltValue)
        {
            Title = strTitle;
            MinRange = fltMinRange;
            MaxRange = fltMaxRange;
            Value = fltValue;
        }

        public BarData(string strTitle, float fltMinRange,
            float fltMaxRange, float fltValue, CheckState checkstate,
            Color clrBar)
        {
            Title = strTitle;
            MinRange = fltMinRange;
            MaxRange = fltMaxRange;
            Value = fltValue;
            CheckState = checkstate;
            BarColor = clrBar;
        }
    }
}
