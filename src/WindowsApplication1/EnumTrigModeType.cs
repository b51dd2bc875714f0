namespace WindowsApplication1
{
    /// <summary>
    /// Values of g_TrigMode.
    /// </summary>
    public enum EnumTrigModeType : uint
    {
        TYPE_SINGLE = 2
    }
}
