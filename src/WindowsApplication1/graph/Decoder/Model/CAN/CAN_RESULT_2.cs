namespace WindowsApplication1.graph.Decoder.Model.CAN
{
	/// <summary>
	/// CAN解碼 - 節能模式
	/// </summary>
	public class CAN_RESULT_2
    {
        /// <summary>
        /// S開始位置
        /// </summary>
        public int s_start;

        /// <summary>
        /// S值
        /// </summary>
        public int s_val;

        /// <summary>
        /// S結束位置
        /// </summary>
        public int s_end;

        /// <summary>
        /// identify開始位置
        /// </summary>
        public int identify_start;

        /// <summary>
        /// identify值
        /// </summary>
        public int identify_val;

        /// <summary>
        /// identify結束位置
        /// </summary>
        public int identify_end;

        /// <summary>
        /// 標識字節判斷為標準幀還是擴展幀
        /// </summary>
        public byte standard_Or_extension;

        /// <summary>
        /// 標準幀RTR開始
        /// </summary>
        public int std_rtr_start;

        /// <summary>
        /// 標準幀RTR值
        /// </summary>
        public int std_rtr_val;

        /// <summary>
        /// 標準幀RTR結束
        /// </summary>
        public int std_rtr_end;

        /// <summary>
        /// 標準幀IDE開始
        /// </summary>
        public int std_ide_start;

        /// <summary>
        /// 標準幀IDE值
        /// </summary>
        public int std_ide_val;

        /// <summary>
        /// 標準幀IDE結束
        /// </summary>
        public int std_ide_end;

        /// <summary>
        /// 標準幀r0開始
        /// </summary>
        public int std_r0_statrt;

        /// <summary>
        /// 標準幀r0值
        /// </summary>
        public int std_r0_val;

        /// <summary>
        /// 標準幀r0結束
        /// </summary>
        public int std_r0_end;

        /// <summary>
        /// 標準幀DLC開始
        /// </summary>
        public int std_dlc_start;

        /// <summary>
        /// 標準幀DLC值
        /// </summary>
        public int std_dlc_val;

        /// <summary>
        /// 標準幀DLC結束
        /// </summary>
        public int std_dlc_end;

        /// <summary>
        /// 擴展幀SRR開始
        /// </summary>
        public int ext_srr_start;

        /// <summary>
        /// 擴展幀SRR值
        /// </summary>
        public int ext_srr_val;

        /// <summary>
        /// 擴展幀SRR結束
        /// </summary>
        public int ext_srr_end;

        /// <summary>
        /// 擴展幀IDE開始
        /// </summary>
        public int ext_ide_start;

        /// <summary>
        /// 擴展幀IDE值
        /// </summary>
        public int ext_ide_val;

        /// <summary>
        /// 擴展幀IDE結束
        /// </summary>
        public int ext_ide_end;

        /// <summary>
        /// 標準幀IDentifY開始
        /// </summary>
        public int ext_id_entify_start;

        /// <summary>
        /// 標準幀IDentifY值
        /// </summary>
        public int ext_id_entify_val;

        /// <summary>
        /// 標準幀IDentifY結束
        /// </summary>
        public int ext_id_entify_end;

        /// <summary>
        /// 擴展幀RTR開始
        /// </summary>
        public int ext_rtr_start;

        /// <summary>
        /// 擴展幀RTR值
        /// </summary>
        public int ext_rtr_val;

        /// <summary>
        /// 擴展幀RTR結束
        /// </summary>
        public int ext_rtr_end;

        /// <summary>
        /// 擴展幀r1開始
        /// </summary>
        public int ext_r1_start;

        /// <summary>
        /// 擴展幀r1值
        /// </summary>
        public int ext_r1_val;

        /// <summary>
        /// 擴展幀r1結束
        /// </summary>
        public int ext_r1_end;

        /// <summary>
        /// 擴展幀r0開始
        /// </summary>
        public int ext_r0_statrt;

        /// <summary>
        /// 擴展幀r0值
        /// </summary>
        public int ext_r0_val;

        /// <summary>
        /// 擴展幀r0結束
        /// </summary>
        public int ext_r0_end;

        /// <summary>
        /// 擴展幀Dlc開始
        /// </summary>
        public int ext_dlc_start;

        /// <summary>
        /// 擴展幀Dlc值
        /// </summary>
        public int ext_dlc_val;

        /// <summary>
        /// 擴展幀Dlc結束
        /// </summary>
        public int ext_dlc_end;

        /// <summary>
        /// crcSequence開始
        /// </summary>
        public int crcSequence_start;

        /// <summary>
        /// crcSequence值
        /// </summary>
        public int crcSequence_val;

        /// <summary>
        /// crcSequence結束
        /// </summary>
        public int crcSequence_end;

        /// <summary>
        /// crcBorder開始
        /// </summary>
        public int crcBorder_start;

        /// <summary>
        /// crcBorder值
        /// </summary>
        public int crcBorder_val;

        /// <summary>
        /// crcBorder結束
        /// </summary>
        public int crcBorder_end;

        /// <summary>
        /// ackSlot開始
        /// </summary>
        public int ackSlot_start;

        /// <summary>
        /// ackSlot值
        /// </summary>
        public int ackSlot_val;

        /// <summary>
        /// ackSlot結束
        /// </summary>
        public int ackSlot_end;

        /// <summary>
        /// ackBorder開始
        /// </summary>
        public int ackBorder_start;

        /// <summary>
        /// ackBorder值
        /// </summary>
        public int ackBorder_val;

        /// <summary>
        /// ackBorder結束
        /// </summary>
        public int ackBorder_end;


        /// <summary>
        /// eof開始
        /// </summary>
        public int eof_start;

        /// <summary>
        /// eof結束
        /// </summary>
        public int eof_end;
    }

}
