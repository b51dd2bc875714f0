/*
 * Checks UserControl1's mapping of codes to pixels, its trigger level, single-trigger detection
 * and the deep-measure edge search. SquareFrame writes a synthetic frame into unmanaged memory and
 * points the static g_pBuffer and g_ReadDataCount at it, with 2 samples a point. Each test that
 * uses it frees that memory in finally.
 */
using System;
using System.Runtime.InteropServices;
using LinearGradientButtonLib;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class GraphViewTests
    {
        /// <summary>
        /// A frame of 2 x half samples: channel A a square wave of the given period (codes 78 and
        /// 178), channel B flat at 128.
        /// </summary>
        private static IntPtr SquareFrame(int half, int period)
        {
            byte[] frame = new byte[2 * half];
            for (int k = 0; k < half; k++)
            {
                // The first half of each period is high: with period 100, falling edges are at 50,
                // 150 and so on, and rising edges at 100, 200 and so on.
                frame[k] = (byte)(k % period < period / 2 ? 178 : 78);
                frame[half + k] = 128;
            }
            IntPtr p = Marshal.AllocHGlobal(frame.Length);
            Marshal.Copy(frame, 0, p, frame.Length);
            // This is shared static state; the caller owns p and must free it, after which
            // g_pBuffer must not be read.
            globleVariables.g_pBuffer = p;
            globleVariables.g_GlobSetting_struc.g_ReadDataCount = (uint)frame.Length;
            globleVariables.g_GlobSetting_struc.g_dataNumPerPixar = 2;
            return p;
        }

        [Fact]
        public void CodesMapToPixelsAroundTheZeroPosition()
        {
            UserControl1 graph = new UserControl1();
            graph.Size = new System.Drawing.Size(800, 600);
            // Zero codes are 128 for channel A and 100 for channel B; each maps to the middle of
            // the graph.
            graph.SetZero(128, 100);
            graph.SetRangeY(1.0, 0.5);
            float division = graph.GraphRect.Height / 10f;
            float zeroY = graph.GraphRect.Top + graph.GraphRect.Height / 2f;
            // m_index_BiasArray0 gives the y pixel for each code of channel A; code 128 lands on
            // the middle of GraphRect.
            Assert.Equal(zeroY, graph.m_index_BiasArray0[128], 2);
            // 255 codes span 10 divisions at range 1, and 20 divisions at range 0.5.
            Assert.Equal(zeroY - 2 * division, graph.m_index_BiasArray0[128 + 51], 2);
            // Codes below zero move down by the same step: 51 codes under 128 is two divisions
            // below the middle.
            Assert.Equal(zeroY + 2 * division, graph.m_index_BiasArray0[128 - 51], 2);
            // For channel B, with zero 100 and range 0.5, 51 codes above zero sit one division up.
            Assert.Equal(zeroY - division, graph.m_index_BiasArray1[100 + 51], 2);
        }

        [Fact]
        public void TriggerLevelFollowsTheZeroCode()
        {
            UserControl1 graph = new UserControl1();
            graph.SetZero(90, 128);
            // The trigger level byte follows channel A's zero code, here 90 and then 130.
            Assert.Equal(90, graph.GetTrigLevelByte0());
            graph.SetZero(130, 128);
            Assert.Equal(130, graph.GetTrigLevelByte0());
        }

        [Fact]
        public void SingleTriggerReportsAFrameOnlyWhenItCrossesTheLevel()
        {
            IntPtr p = SquareFrame(4096, 100);
            try
            {
                UserControl1 graph = new UserControl1();
                graph.SetZero(128, 128);
                // A level of 128 lies between the wave's codes 78 and 178, so the frame crosses it
                // and ChartY reports 1 whether the last argument is 1 or 2.
                Assert.Equal(1, graph.ChartY(2, 2, false, 1));
                Assert.Equal(1, graph.ChartY(2, 2, false, 2));
                graph.SetZero(200, 128);
                // The level moves to 200 with the zero, above the highest code 178, so there is no
                // crossing and ChartY returns 0.
                Assert.Equal(0, graph.ChartY(2, 2, false, 1));
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        [Fact]
        public void DeepMeasureFindsTheRisingEdgesOfTheShownFrame()
        {
            IntPtr p = SquareFrame(4096, 100);
            try
            {
                UserControl1 graph = new UserControl1();
                graph.Size = new System.Drawing.Size(560, 400);
                graph.m_bDeepmeasureOn = true;
                int raised = 0;
                graph.DrawDeepRefreshListValEvent += delegate { raised++; };
                graph.ChartY(0, 2, false, 15);
                // 500 points of 2 samples show 1000 samples: rising edges at 100, 200 ... 900.
                Assert.Equal(9, graph.m_nDeep_AedgeCntA);
                // The edge at sample 100 is point 50, drawn at 50/500 of m_X_pixarLenth.
                Assert.Equal(100 / 2f * graph.m_X_pixarLenth / 500, graph.m_DeepMeasure_A[0], 1);
                Assert.Equal(900 / 2f * graph.m_X_pixarLenth / 500, graph.m_DeepMeasure_A[8], 1);
                // Channel B is flat at 128, so it has no edges.
                Assert.Equal(0, graph.m_nDeep_AedgeCntB);
                // The refresh event fired exactly once for this single ChartY call.
                Assert.Equal(1, raised);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }
    }
}
