/*
 * Tests the knob's events, a full record-and-review round trip through syreriaStorage, and
 * FreqCaculate on a synthetic sine. Private and protected members are reached by reflection. The
 * frequency test fills the shared static fields in globleVariables before calling FreqCaculate.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using myknobctrl;
using storefileCtrol;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class ControlsTests
    {
        private static void Call(Control control, string method, EventArgs e)
        {
            // Invokes a protected Control method such as OnMouseWheel by reflection, so a knob
            // turn can be simulated without a real mouse.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void KnobRaisesItsEventsOnATurnButNotWhenSetFromCode()
        {
            LJTKNOB1 knob = new LJTKNOB1();
            knob.setKnobColor(LJTKNOB1.LJTKNOBTYPE.VOLTAGE1, "CH1(V)");
            uint first = 99, second = 99;
            knob.MYSelectChangedevent += i => first = i;
            knob.MYSelectChangedevent2 += i => second = i;
            // Setting the position from code must raise neither event, so first keeps its marker
            // 99.
            knob.setKnobSelect(3);
            Assert.Equal(99u, first);

            // A wheel delta of 120 moves the knob one position up and raises both events with the
            // new position 4.
            Call(knob, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 75, 75, 120));
            Assert.Equal(4u, first);
            Assert.Equal(4u, second);
            // A volts knob has 7 positions: 6 is the last.
            knob.setKnobSelect(6);
            // At the last position another notch changes nothing, so no event fires; first still
            // holds 4 from the earlier turn.
            Call(knob, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 75, 75, 120));
            Assert.Equal(4u, first);
        }

        [Fact]
        public void RecordingReadsBackItsFramesAndHeader()
        {
            const int frameBytes = 64;
            syreriaStorage storage = new syreriaStorage();
            storage.SetModel("OSC802");
            StreamParaHead head = new StreamParaHead();
            head.dataNumOneShot = frameBytes;
            head.KnobSelect = 8;
            head.dataNumPerPixar = 12.5;
            head.VbiasZero120mv = 131;
            head.Vscale_20mv_ch1 = 1.25f;
            storage.SetParameters(head);
            storage.SetRecordFunctional(true);
            uint started = 99;
            storage.MYSelectChangedevent += i => started = i;
            ((Button)storage.Controls.Find("butRecord", true)[0]).PerformClick();
            Assert.Equal(0u, started);
            Assert.Equal(1, storage.GetState());
            // The count is the numeric box's default, since the test never sets it.
            uint frames = storage.GetFrameCnt();

            IntPtr buffer = Marshal.AllocHGlobal(frameBytes);
            try
            {
                byte[] frame = new byte[frameBytes];
                for (uint n = 1; n <= frames; n++)
                {
                    for (int k = 0; k < frameBytes; k++)
                    {
                        // Each frame gets its own pattern: byte k of frame n is n*7+k, so frame 3,
                        // byte 5 is 26.
                        frame[k] = (byte)(n * 7 + k);
                    }
                    Marshal.Copy(frame, 0, buffer, frameBytes);
                    storage.SetData(buffer, 0);
                }
                storage.SetFileClose();
                Assert.Equal(0, storage.GetState());
                string file = storage.GetFileFullName();

                // LoadFile is private and is called by reflection to skip the file dialog.
                typeof(syreriaStorage).GetMethod("LoadFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(storage, new object[] { file });
                Assert.Equal(2, storage.GetState());
                StreamParaHead loaded = storage.GetParameters();
                Assert.Equal(frames, loaded.frameNumber);
                Assert.Equal(8, loaded.KnobSelect);
                Assert.Equal(12.5, loaded.dataNumPerPixar);
                Assert.Equal(131, loaded.VbiasZero120mv);
                Assert.Equal(1.25f, loaded.Vscale_20mv_ch1);

                // Frame 3 starts at 148 + 2 * 64 bytes into the file.
                Assert.Equal(1, storage.GetData(buffer, 3));
                Marshal.Copy(buffer, frame, 0, frameBytes);
                Assert.Equal((byte)(3 * 7 + 5), frame[5]);
                // One past the header's count is out of range and returns 0, not -1.
                Assert.Equal(0, storage.GetData(buffer, frames + 1));
                storage.SetFileClose();
                File.Delete(file);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        [Fact]
        public void FreqCaculateFindsTheFrequencyOfASine()
        {
            // The twiddles as Form1 precomputes them, for 16384 points.
            for (int i = 0; i < globleVariables.FFTNv2; i++)
            {
                globleVariables.m_FFT4Dispalycomplex[i].Re = Math.Cos(globleVariables.wFFT4Dispaly * i);
                globleVariables.m_FFT4Dispalycomplex[i].Im = -Math.Sin(globleVariables.wFFT4Dispaly * i);
            }
            const int half = 65536;
            byte[] frame = new byte[2 * half];
            // 625 kHz sampling: a 3 kHz sine of 40 codes on A around 140, zero code 128.
            for (int k = 0; k < half; k++)
            {
                // An offset of 140 with amplitude 40 keeps codes within 100..180, inside a byte.
                frame[k] = (byte)Math.Round(140 + 40 * Math.Sin(2 * Math.PI * 3000 * k / 625000.0));
                frame[half + k] = 128;
            }
            IntPtr p = Marshal.AllocHGlobal(frame.Length);
            try
            {
                Marshal.Copy(frame, 0, p, frame.Length);
                globleVariables.g_pBuffer = p;
                globleVariables.g_GlobSetting_struc.g_ReadDataCount = (uint)frame.Length;
                globleVariables.m_CurrentFreq = 625;
                globleVariables.g_VbiasZero0 = 128;
                globleVariables.m_WinFun = 0;
                double[] amplitude = new double[8192], angle = new double[8192];
                double kHz = globleVariables.FreqCaculate(amplitude, angle, 0, 12.5);

                double bin = globleVariables.dbFFTfreqTransParameter;
                // One bin is the sampling rate over 16384 points: 625/16384, about 0.038 kHz.
                Assert.Equal(625.0 / 16384, bin, 6);
                // 3 kHz is not a whole number of bins (about 78.6), so the peak may land one bin
                // to either side.
                Assert.InRange(kHz, 3 - bin, 3 + bin);
                // The peak magnitude must be near the sine's 40-code amplitude, allowing for
                // rounding and spread into neighbouring bins.
                Assert.InRange(amplitude[(int)Math.Round(kHz / bin)], 30, 41);
                // The wave's offset is 140 - 128 = 12 codes above g_VbiasZero0, and the DC value
                // is expected near that.
                Assert.InRange(globleVariables.m_Ch1fftDCvalue, 11.5, 12.5);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }
    }
}
