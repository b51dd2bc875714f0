namespace WindowsApplication1
{
    /// <summary>
    /// First argument of GraphView.ChartY: 0 free run, 1 triggered, 2 single trigger. Constants,
    /// since ChartY takes the mode as an int.
    /// </summary>
    public static class EnumIstrigParam
    {
        public const int EnumIstrig_auto = 0;
        public const int EnumIstrig_single = 2;
    }
}
