using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelbeVio.Forms.BaseForms
{
    /// <summary>
    /// The panel the header and footer bars of the borderless forms derive from.
    /// </summary>
    public class FormPanel : Panel
    {
        /// <summary>
        /// The screen's DPI scale: 1 at 96 DPI, 1.25 at 120 DPI.
        /// </summary>
        public static float GetScalingFactor()
        {
            using (var g = Graphics.FromHwnd(IntPtr.Zero))
            {
                return g.DpiX / 96f;
            }
        }
    }
}
