namespace WindowsApplication1.graph.Decoder.Model.CAN
{
    /// <summary>
    /// Per-byte record of decoded CAN bits and where they sit on screen. Fields are public and
    /// unchecked, so every writer sets them directly.
    /// </summary>
    public class CAN_DATACOMPRESS
    {
        /// <summary>
        /// 字节数据
        /// </summary>
        public byte data;
        
        /// <summary>
        /// 总bit数
        /// </summary>
        public int count;

        /// <summary>
        /// 这个数据的开始点 在10k*FFT最大30M显示宽度下 从0开始
        /// </summary>
        public int dis_s;

        /// <summary>
        /// 这个数据的结束点 在10k*FFT最大30M显示宽度下 从0开始
        /// </summary>
        public int dis_e;

        /// <summary>
        /// 是否是这设备的数据
        /// </summary>
        public bool IsOwner;

        /// <summary>
        /// 在遇到5bit的0或1之后的修改次数
        /// </summary>
        public int AmendCnt;

        /// <summary>
        /// 数据长度 16进制表示  ==>如果是2就一定等于4或8 
        /// </summary>
        public int BitWidth;

        /// <summary>
        /// 是否在两个点达成之间有补充
        /// </summary>
        public bool BitFill;

    }
}
