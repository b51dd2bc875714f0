namespace WindowsApplication1
{
    /// <summary>
    /// Channel bits of g_ChannelMask.
    /// </summary>
    public enum Channelx : byte
    {
        CHANNEL_A = 0x01,
        CHANNEL_B = 0x10
    }
}
