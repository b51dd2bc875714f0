namespace WindowsApplication1
{
    /// <summary>
    /// Acquisition modes. The graph receives the value as an int: 0 normal, 1 peak detect, 2 high
    /// resolution.
    /// </summary>
    public enum AcquisitionMode
    {
        NormalAcMode,
        P2PAcMode,
        HighResAcMode
    }
}
