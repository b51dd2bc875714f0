namespace WindowsApplication1
{
    /// <summary>
    /// First argument of GraphView.ChartY: 0 free run, 1 triggered, 2 single trigger. Constants,
    /// since the read thread passes the same modes as int literals.
    /// </summary>
    public static class EnumIstrigParam
    {
        public const int EnumIstrig_auto = 0;
        public const int EnumIstrig_single = 2;
    }
}
