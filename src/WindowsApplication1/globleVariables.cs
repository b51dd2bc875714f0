/*
 * Holds static state read and written across the program, plus two calculations over it.
 * CaculateEvtNum reads g_GlobSetting_struc.g_ReadDataCount and m_CurrentFreq and sets how many
 * events one read is split into. FreqCaculate reads the raw byte frame at g_pBuffer, one byte per
 * sample with channel A in the first half and B in the second. It runs a windowed radix-2 FFT
 * using the twiddle table m_FFT4Dispalycomplex, which must be filled before the first call. It
 * writes the amplitude and angle arrays passed to it, and writes the DC value and the bin width
 * back into these statics.
 */
using System;

namespace WindowsApplication1
{
    /// <summary>
    /// State shared by the form, the worker threads and the graph. Channel bits: 0x01 is channel A,
    /// 0x10 channel B.
    /// </summary>
    public static class globleVariables
    {
        #region locks
        public static readonly object g_lockIO = new object();
        public static readonly object g_lockThis = new object();
        public static readonly object g_lockMeasureList = new object();
        #endregion

        #region types
        public enum DAQ_State : sbyte
        {
            Stop = -1,
            Running = 0
        }

        /// <summary>
        /// Time-base combo indexes of gear 9, 2 ms to 2 s per division.
        /// </summary>
        public enum EquivalentSampleRatio
        {
            Index_1pt_Per_2k = 0,
            Index_1pt_Per_5k = 1,
            Index_1pt_Per_10k = 2,
            Index_1pt_Per_20k = 3,
            Index_1pt_Per_40k = 4,
            Index_1pt_Per_100k = 5,
            Index_1pt_Per_250K = 6,
            Index_1pt_Per_500K = 7,
            Index_1pt_Per_1M = 8,
            Index_1pt_Per_2M = 9
        }

        public struct GlobSetting
        {
            /// <summary>
            /// Bytes per USB read, both channels: channel A in the first half, B in the second.
            /// </summary>
            public uint g_ReadDataCount;
            public uint g_DisplayDataCount;
            public int g_PixarNum4ChartZone;
            public double g_dataNumPerPixar;
        }

        /// <summary>
        /// One measurement of the list: value and unit.
        /// </summary>
        public struct RefreshValue
        {
            public double Value;
            public string Uint;
        }

        /// <summary>
        /// Complex value as two doubles; FreqCaculate reads the twiddle factors in this form.
        /// </summary>
        public struct tagCOMPLEX
        {
            public double Re;
            public double Im;
        }
        #endregion

        #region device
        public static byte g_ChannelMask;
        public static byte g_CtrlByte0;
        public static byte g_CtrlByte1;
        public static uint g_knobSelect = 2;
        public static uint g_knobVolatageSelect;
        public static uint g_knobVolatageSelect2;
        public static int g_comboTimeBaseSelectedIndex;
        public static int g_comboNSSelectedIndex;
        public static double g_scale = 10;
        public static double g_scale2 = 10;
        public static double g_RangeY = 1.0;
        public static double g_RangeY2 = 1.0;
        public static double g_CurrentScale_ch0;
        public static double g_CurrentScale_ch1;

        public static float g_VbiasScale_1V_ch0;
        public static float g_VbiasScale_1V_ch1;
        public static float g_VbiasScale_500mV_ch0;
        public static float g_VbiasScale_500mV_ch1;
        public static float g_VbiasScale_200mV_ch0;
        public static float g_VbiasScale_200mV_ch1;
        public static float g_VbiasScale_100mV_ch0;
        public static float g_VbiasScale_100mV_ch1;
        public static float g_VbiasScale_50mV_ch0;
        public static float g_VbiasScale_50mV_ch1;
        public static float g_VbiasScale_20mV_ch0;
        public static float g_VbiasScale_20mV_ch1;

        /// <summary>
        /// Zero codes of channel 0 and channel 1. FreqCaculate subtracts them from the mean sample
        /// to give the DC value.
        /// </summary>
        public static int g_VbiasZero0;
        public static int g_VbiasZero1;
        public static int g_VbiasZero01v;
        public static int g_VbiasZero11v;
        public static int g_VbiasZero0500mv;
        public static int g_VbiasZero1500mv;
        public static int g_VbiasZero0200mv;
        public static int g_VbiasZero1200mv;
        public static int g_VbiasZero0100mv;
        public static int g_VbiasZero1100mv;
        public static int g_VbiasZero050mv;
        public static int g_VbiasZero150mv;
        public static int g_VbiasZero020mv;
        public static int g_VbiasZero120mv;
        public static int m_ZrroUniInt;

        public static byte g_AverageCH1;
        public static byte g_AverageCH2;
        public static double g_CurrentRatio = 1;
        public static double g_CurrentConst = 0;
        public static bool m_IsCurrentProbes;

        public static uint g_TrigMode;
        public static uint g_TrigSourceChan;
        public static byte g_TrigEdgeFlag = 1;
        /// <summary>
        /// Starts at -1, which is DAQ_State.Stop. The field is an sbyte, the same underlying type
        /// as DAQ_State.
        /// </summary>
        public static sbyte g_DAQstate = -1;
        public static int g_DeviceOpenResult = -1;
        public static int g_DeviceOpenResult2 = -1;
        public static uint g_EventNum = 1;
        public static uint g_EventNum_pre = 1;
        public static int g_CurrentEventID;

        public static GlobSetting g_GlobSetting_struc;
        public static int m_CurrentFreq;
        public static int g_pBufferIndex;
        public static IntPtr g_pBuffer;
        public static bool g_equivalentSampling_Enabled;
        public static int g_Waveformrefreshrate;
        public static bool g_Warning_chA;
        public static bool g_Warning_chB;
        public static double g_Y255Vppscale0;
        public static double g_Y255Vppscale1;
        #endregion

        #region measure, display and storage
        public static int g_PeriodCntchA;
        public static int g_PeriodCntchB;
        public static int g_nDeepshowCnt = 50;
        public static bool g_bDeepmeasureOn;
        public static bool g_IsDecode;
        public static byte g_MathFlag;
        public static int g_FuncIndex;
        public static AcquisitionMode g_AcquisionMode;
        public static int g_storageState;
        public static uint g_StoreframeCnt;
        public static uint g_StoreingframeCnt;
        public static bool g_bStorageingStop;
        public static uint g_CurrentFileReadNum = 1;
        public static uint g_TotleFileReadNum;
        public static uint g_ZoomedStart;
        public static uint g_ZoomedLength;
        public static bool bDrawZoomOrnot;
        public static bool g_conbineChan;
        public static bool m_FullscreenorNot;
        public static byte g_shape = 0xff;
        public static int m_LogicTrigCnt;
        public const string g_Version = "";
        public static readonly RefreshValue[] m_refresh = new RefreshValue[22];
        #endregion

        #region FFT
        /// <summary>
        /// N = 16384 = 2^m_Lfft, and FFTNv2 is N/2. FreqCaculate needs N to be a power of two for
        /// its bit reversal and butterflies. It also writes N/2 amplitudes and angles, so N above
        /// 16384 would not fit the 8192-entry arrays below.
        /// </summary>
        public static uint m_numFFT4Dispaly = 16384;
        public static int m_Lfft = 14;
        public static int FFTNv2 = 8192;
        /// <summary>
        /// 2*pi/N with pi to seven decimals, about 3.835e-4 rad for N = 16384. It is set once at
        /// type initialization, so a later change to m_numFFT4Dispaly does not update it.
        /// </summary>
        public static double wFFT4Dispaly = 2.0 * 3.1415926 / m_numFFT4Dispaly;
        /// <summary>
        /// Twiddle factors e^(-j*2*pi*i/N) for i below FFTNv2, up to 8192 for the 16K size.
        /// </summary>
        public static readonly tagCOMPLEX[] m_FFT4Dispalycomplex = new tagCOMPLEX[8192];
        public static readonly double[] m_FFT4Dispaly_amplitude = new double[8192];
        public static readonly double[] m_FFT4Dispaly_amplitude2 = new double[8192];
        public static readonly double[] m_FFT4Dispaly_angle = new double[8192];
        public static readonly double[] m_FFT4Dispaly_angle2 = new double[8192];
        public static double m_Ch1fftDCvalue;
        public static double m_Ch2fftDCvalue;
        public static double dbFFTfreqTransParameter;
        public static double g_fFreq;
        public static double g_fFreq2;
        public static double g_fftFreqAltitude;
        public static double g_fftFreqAltitude2;
        /// <summary>
        /// Window read by FreqCaculate, m_WinFun for channel 0 and m_WinFun1 for channel 1: 0 is
        /// Hann, 1 Hamming, 2 Blackman. Any other value, including the initial 5, applies no
        /// window.
        /// </summary>
        public static int m_WinFun = 5;
        public static int m_WinFun1 = 5;
        /// <summary>
        /// Extra decimation factor in FreqCaculate; values below 1 count as 1.
        /// </summary>
        public static int m_DVnum = 1;
        public static bool m_bDrawFFTorNot;
        #endregion

        /// <summary>
        /// Splits one read into events of at most half a second each, so that every event arrives
        /// within EventCheck's 1000 ms timeout. A 131072-byte read at 39 kHz lasts 1.68 s and gets 4
        /// events; every faster read gets 1.
        /// </summary>
        public static void CaculateEvtNum()
        {
            // Keeps the old count readable after the update.
            g_EventNum_pre = g_EventNum;
            double frameSeconds = 0;
            // With no positive rate, frameSeconds stays 0 and the result is one event.
            if (m_CurrentFreq > 0)
            {
                // Half the read is one channel's samples, and m_CurrentFreq is in kHz. For
                // example, 8192 bytes at 1000 kHz gives 4096 / 1000000 = 0.004 s.
                frameSeconds = g_GlobSetting_struc.g_ReadDataCount / 2.0 / (m_CurrentFreq * 1000.0);
            }
            // Half-seconds rounded up, at least 1: a 1.2 s frame gives ceil(2.4) = 3 events.
            g_EventNum = (uint)Math.Max(1, Math.Ceiling(frameSeconds / 0.5));
        }

        /// <summary>
        /// Spectrum of channel ch (0 A, 1 B) of the frame: m_numFFT4Dispaly samples, one every
        /// 500 * dataNumPerPixar / m_numFFT4Dispaly samples (at least 1, so that they span the
        /// shown part) times the FFT division m_DVnum, windowed by m_WinFun or m_WinFun1. Fills the
        /// amplitudes (in codes) and angles of the first half of the bins, the DC value (mean code
        /// less the zero code) and dbFFTfreqTransParameter (kHz per bin), and returns the frequency
        /// of the largest bin in kHz.
        /// </summary>
        public static unsafe double FreqCaculate(double[] amplitude, double[] angle, int ch, double dataNumPerPixar)
        {
            int n = (int)m_numFFT4Dispaly;
            // Bytes of one channel; the pointer below starts at this channel's half.
            int half = (int)(g_GlobSetting_struc.g_ReadDataCount / 2);
            byte* s = (byte*)g_pBuffer + ch * half;
            // For example, dataNumPerPixar 100 gives 50000 / 16384 = 3 after truncation, so every
            // third sample is taken. dataNumPerPixar 1 gives 0, which is raised to 1.
            int step = Math.Max(1, (int)(500 * dataNumPerPixar / n)) * Math.Max(1, m_DVnum);
            int window = ch == 0 ? m_WinFun : m_WinFun1;
            double[] re = new double[n], im = new double[n];
            double sum = 0, gain = 0;
            // Samples actually available. A 131072-byte read with step 3 has 21845, so all 16384
            // are used. An 8192-byte read with step 1 has only 4096, and the rest of re stays as
            // zero padding.
            int count = Math.Min(n, half / step);
            for (int i = 0; i < count; i++)
            {
                sum += s[i * step];
            }
            // Mean of the used samples. It is subtracted before windowing so the code level does
            // not spread into the low bins, and it is the base of the DC value below.
            double mean = count > 0 ? sum / count : 0;
            for (int i = 0; i < n; i++)
            {
                // The window spans all N points, not count, so a short frame is multiplied only by
                // the first part of the window.
                double x = 2 * Math.PI * i / (n - 1);
                double w = window == 0 ? 0.5 - 0.5 * Math.Cos(x)
                    : window == 1 ? 0.54 - 0.46 * Math.Cos(x)
                    : window == 2 ? 0.42 - 0.5 * Math.Cos(x) + 0.08 * Math.Cos(2 * x) : 1;
                re[i] = i < count ? (s[i * step] - mean) * w : 0;
                // Sum of the window weights over the used samples. Dividing by it below makes a
                // sine centred on a bin report its own amplitude in codes, whatever the window.
                gain += i < count ? w : 0;
            }
            // In-place radix-2 FFT with the precomputed twiddles e^(-j*2*pi*k/n).
            for (int i = 1, j = 0; i < n; i++)
            {
                // Bit-reversal permutation: j tracks i with its log2 N bits reversed, built by a
                // reversed increment. Each pair is swapped once, when i < j. im is still all zero,
                // so only re needs swapping.
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                {
                    j ^= bit;
                }
                j ^= bit;
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                }
            }
            // Butterfly stages for len = 2, 4, ... N. stride maps twiddle k of a stage to index
            // k*N/len of the N-point table, which stays below N/2 = 8192.
            for (int len = 2; len <= n; len <<= 1)
            {
                int stride = n / len;
                for (int i = 0; i < n; i += len)
                {
                    for (int k = 0; k < len / 2; k++)
                    {
                        tagCOMPLEX w = m_FFT4Dispalycomplex[k * stride];
                        int a = i + k, b = a + len / 2;
                        double tr = re[b] * w.Re - im[b] * w.Im, ti = re[b] * w.Im + im[b] * w.Re;
                        re[b] = re[a] - tr;
                        im[b] = im[a] - ti;
                        re[a] += tr;
                        im[a] += ti;
                    }
                }
            }
            // Bin 0 is forced to 0 and the search starts at bin 1, so the DC bin never wins. On
            // equal amplitudes the lower bin is kept.
            int peak = 1;
            for (int k = 0; k < n / 2; k++)
            {
                // 2|X|/gain gives a one-sided amplitude, folding in the mirrored upper half of the
                // spectrum.
                amplitude[k] = k == 0 ? 0 : 2 * Math.Sqrt(re[k] * re[k] + im[k] * im[k]) / gain;
                angle[k] = Math.Atan2(im[k], re[k]);
                if (amplitude[k] > amplitude[peak])
                {
                    peak = k;
                }
            }
            // DC in codes relative to the channel's zero code: a mean of 140 with zero code 128
            // gives 12.
            double dc = mean - (ch == 0 ? g_VbiasZero0 : g_VbiasZero1);
            if (ch == 0)
            {
                m_Ch1fftDCvalue = dc;
            }
            else
            {
                m_Ch2fftDCvalue = dc;
            }
            // The effective rate m_CurrentFreq / step in kHz is spread over N bins. For example,
            // 1000 kHz with step 1 gives 0.061 kHz per bin, and a peak at bin 164 returns 10.0
            // kHz. The width uses N even when zero padding filled part of the frame.
            dbFFTfreqTransParameter = m_CurrentFreq / (double)step / n;
            return peak * dbFFTfreqTransParameter;
        }
    }
}
