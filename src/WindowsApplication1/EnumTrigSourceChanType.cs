namespace WindowsApplication1
{
    /// <summary>
    /// Values of g_TrigSourceChan. 2 is set while the trigger is on.
    /// </summary>
    public enum EnumTrigSourceChanType : uint
    {
        TRIG_SOURCE_EXT = 2
    }
}
