using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using LinearGradientButtonLib;
using WindowsApplication1;
using WindowsApplication1.graph.Decoder.Model.CAN;
using Xunit;

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// Each decoder gets a frame at 1 ms/div with 4 samples a point (one point is 20 us), set up
    /// as the Decode tab sets it up, and the values it decoded are read back from it.
    /// </summary>
    public class DecoderTests : IDisposable
    {
        private const int Half = 2048;
        private IntPtr m_frame;

        public void Dispose()
        {
            Marshal.FreeHGlobal(m_frame);
        }

        private UserControl1 Decode(DeCodersMode mode, byte mask, Func<int, byte> a, Func<int, byte> b, params object[] settings)
        {
            byte[] frame = new byte[2 * Half];
            for (int k = 0; k < Half; k++)
            {
                frame[k] = a(k);
                frame[Half + k] = b(k);
            }
            Marshal.FreeHGlobal(m_frame);
            m_frame = Marshal.AllocHGlobal(frame.Length);
            Marshal.Copy(frame, 0, m_frame, frame.Length);
            globleVariables.g_pBuffer = m_frame;
            globleVariables.g_GlobSetting_struc.g_ReadDataCount = (uint)frame.Length;
            globleVariables.g_GlobSetting_struc.g_dataNumPerPixar = 4;

            UserControl1 graph = new UserControl1();
            graph.Size = new System.Drawing.Size(800, 500);
            graph.SetChannelMask(mask);
            graph.SetAxisX(0, 1, "ms", 1);
            for (int i = 0; i < settings.Length; i += 2)
            {
                graph.setdecoderparams(mode, (int)settings[i], settings[i + 1]);
            }
            graph.setbcoders(true);
            graph.initdeCodersAction(mode);
            graph.decodeRefresh();
            graph.DecodeOnOffHelp(true);
            // 1 V/div on both channels: 10 / 255 V a code, zero at 128.
            graph.setdecoderPubparams(10 / 255.0, 10 / 255.0, 128, 128, mode == DeCodersMode.CAN ? 0 : 1.8);
            graph.ChartY(0, 2, false, 15);
            return graph;
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        private static IList Results(UserControl1 graph, string name)
        {
            return (IList)Field(Field(Field(graph, "m_DeCoders"), "coder"), name);
        }

        [Fact]
        public void UartBytesAt9600Baud()
        {
            // Idle high, start bit, 8 data bits LSB first, stop bit, no parity.
            List<int> bits = new List<int> { 1, 1, 1, 1 };
            foreach (int value in new int[] { 0x55, 0x41 })
            {
                bits.Add(0);
                for (int i = 0; i < 8; i++)
                {
                    bits.Add((value >> i) & 1);
                }
                bits.AddRange(new int[] { 1, 1, 1 });
            }
            // 4 samples each 20 us: 200 kHz.
            Func<int, byte> line = k =>
            {
                int bit = (int)(k / 200000.0 * 9600);
                return (byte)(bit >= bits.Count || bits[bit] == 1 ? 200 : 50);
            };
            UserControl1 graph = Decode(DeCodersMode.UART, 0x01, line, k => 128,
                0, "9600", 1, "8", 2, Parity.None, 3, StopBits.One, 4, 2, 5, 2, 6, 1);

            IList result = Results(graph, "result");
            Assert.Equal(2, result.Count);
            Assert.Equal(0x55, Field(result[0], "d_data"));
            Assert.Equal(0x41, Field(result[1], "d_data"));
        }

        [Fact]
        public void I2cAddressAndDataByte()
        {
            // Per point: SCL on A, SDA on B. Start, then two bytes MSB first with acknowledge, each
            // clock 8 points low and 8 high, a longer low between the bytes, then stop. The second
            // time a 3-point spike on SCL splits that longer low; it is not a clock.
            foreach (bool spike in new[] { false, true })
            {
                bool[] scl = new bool[500], sda = new bool[500];
                int p = 0;
                Action<int, bool, bool> run = (n, c, d) => { for (int i = 0; i < n; i++, p++) { scl[p] = c; sda[p] = d; } };
                run(20, true, true);
                run(10, true, false);
                foreach (int value in new int[] { 0xA0, 0x3C })
                {
                    for (int bit = 8; bit >= 0; bit--)
                    {
                        bool d = bit > 0 && ((value >> (bit - 1)) & 1) == 1;
                        if (spike && value == 0x3C && bit == 8)
                        {
                            run(12, false, d);
                            run(3, true, d);
                            run(16, false, d);
                        }
                        else
                        {
                            run(bit == 8 ? 24 : 8, false, d);
                        }
                        run(8, true, d);
                    }
                }
                run(24, false, false);
                run(8, true, false);
                run(500 - p, true, true);
                // Low 0 V, high 3.3 V.
                UserControl1 graph = Decode(DeCodersMode.I2C, 0x11,
                    k => (byte)(k / 4 < 500 && scl[k / 4] ? 212 : 128), k => (byte)(k / 4 < 500 && sda[k / 4] ? 212 : 128),
                    0, 2, 1, 1, 2, 2);

                IList result = Results(graph, "result");
                Assert.Equal(2, result.Count);
                Assert.Equal(0xA0, Field(result[0], "data"));
                Assert.Equal(0x3C, Field(result[1], "data"));
            }
        }

        [Fact]
        public void CanStandardDataFrame()
        {
            // SOF, ID 0x123, RTR, IDE, r0, DLC 1, data 0x55, CRC-15, stuffed; then the delimiters,
            // a dominant acknowledge and EOF. 0 is dominant.
            List<int> raw = new List<int> { 0 };
            for (int i = 10; i >= 0; i--) raw.Add((0x123 >> i) & 1);
            raw.AddRange(new int[] { 0, 0, 0, 0, 0, 0, 1 });
            for (int i = 7; i >= 0; i--) raw.Add((0x55 >> i) & 1);
            int crc = 0;
            foreach (int bit in raw)
            {
                bool next = (bit ^ ((crc >> 14) & 1)) == 1;
                crc = (crc << 1) & 0x7FFF;
                if (next) crc ^= 0x4599;
            }
            for (int i = 14; i >= 0; i--) raw.Add((crc >> i) & 1);
            List<int> bits = new List<int>();
            int same = 0;
            foreach (int bit in raw)
            {
                same = bits.Count > 0 && bits[bits.Count - 1] == bit ? same + 1 : 1;
                bits.Add(bit);
                if (same == 5)
                {
                    bits.Add(1 - bit);
                    same = 1;
                }
            }
            bits.AddRange(new int[] { 1, 0, 1, 1, 1, 1, 1, 1, 1, 1 });
            // 20 recessive points of idle, then 7 points a bit. Dominant is high on CAN_H (mode 2)
            // and low on CAN_L, which the automatic mode 1 tries after CAN_H yields nothing.
            foreach (int mode in new[] { 2, 1 })
            {
                Func<int, byte> line = k =>
                {
                    int bit = (k / 4 - 20) / 7;
                    return (byte)((k / 4 >= 20 && bit < bits.Count && bits[bit] == 0) == (mode == 2) ? 200 : 80);
                };
                UserControl1 graph = Decode(DeCodersMode.CAN, 0x01, line, k => 128, 0, 1, 6, mode, 1, 1);

                IList result = Results(graph, "result_1");
                Assert.Single(result);
                CAN_RESULT_1 frame = (CAN_RESULT_1)result[0];
                Assert.Equal(0x123, frame.identify_val);
                Assert.Equal(1, frame.std_dlc_val);
                Assert.Equal(new List<int> { 0x55 }, frame.data_val);
            }

            // A single sample above the midpoint is no signal.
            Assert.Empty(Results(Decode(DeCodersMode.CAN, 0x01, k => (byte)(k == 1000 ? 200 : 80), k => 128, 0, 1, 6, 2, 1, 1), "result_1"));
        }
    }
}
