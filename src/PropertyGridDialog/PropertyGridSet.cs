using System.ComponentModel;
using System.Drawing;

namespace PropertyGridDialog
{
    /// <summary>
    /// The channel and FFT settings shown in the property grid.
    /// </summary>
    public class PropertyGridSet
    {
        /// <summary>
        /// Offers the FFT window functions as a drop-down list.
        /// </summary>
        private class WinFunConverter : StringConverter
        {
            /// <summary>
            /// Returning true makes the grid show a drop-down list for properties that use this
            /// converter.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// True means only the listed names can be chosen, and typed text outside the list is
            /// refused.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The defaults of Ch1WinFunValue and Ch2WinFunValue must be one of these four
                // names.
                return new StandardValuesCollection(new string[] { "Rectangle", "Hanning", "Hamming", "Blackman" });
            }
        }

        [Category("Channel"), Description("Channel A on")]
        public bool chA { get; set; }

        [Category("Channel"), Description("Channel B on")]
        public bool chB { get; set; }

        [Category("Channel"), Description("Channel A off")]
        public bool m_Ch1 { get; set; }

        [Category("Channel"), Description("Channel B off")]
        public bool m_Ch2 { get; set; }

        [Category("FFT"), Description("Background colour of the FFT view")]
        public Color BackColor { get; set; } = Color.FromArgb(255, 13, 33, 51);

        /// <summary>
        /// The three-argument FromArgb gives full alpha, the same as the 255 used for BackColor.
        /// </summary>
        [Category("FFT"), Description("Colour of channel A's spectrum")]
        public Color chA_color { get; set; } = Color.FromArgb(6, 221, 238);

        [Category("FFT"), Description("Colour of channel B's spectrum")]
        public Color chB_color { get; set; } = Color.FromArgb(225, 225, 0);

        [Category("FFT"), Description("Window function of channel A"), TypeConverter(typeof(WinFunConverter))]
        public string Ch1WinFunValue { get; set; } = "Rectangle";

        [Category("FFT"), Description("Window function of channel B"), TypeConverter(typeof(WinFunConverter))]
        public string Ch2WinFunValue { get; set; } = "Rectangle";
    }
}
