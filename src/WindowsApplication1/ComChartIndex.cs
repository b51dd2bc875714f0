namespace WindowsApplication1
{
    /// <summary>
    /// Text slots of the FFT view: DC value of CH1 and CH2, and clearing either channel. Slots 1
    /// and 3 hold the frequencies.
    /// </summary>
    public enum ComChartIndex
    {
        COM_INDEX_CH1 = 0,
        COM_INDEX_CH2 = 2,
        COM_INDEX_CH1_CLR = 4,
        COM_INDEX_CH2_CLR = 5
    }
}
