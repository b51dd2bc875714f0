/*
 * Drives the main window end to end through the shared ScopeFixture, as a user would. Each test
 * first brings the window into one known live state with Live. It then works controls through the
 * fixture's helpers or invokes private handlers by reflection on the UI thread. Finally it polls
 * the measurement list, the static globleVariables or private graph fields with WaitFor until they
 * reach the expected values. The window and the globals are shared by every test in the class, so
 * a test undoes what it changes: trigger off, probe back, fine adjustment reset, files deleted,
 * boxes closed.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LinearGradientButtonLib;
using myknobctrl;
using storefileCtrol;
using Xunit;

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// The jobs of the main window, done as a user does them, against the driver stand-in's inputs:
    /// A a 1 kHz sine of 1 V, B a 1 kHz square of 1 V, unless a test sets another.
    /// </summary>
    public class UiJobTests : IClassFixture<ScopeFixture>
    {
        /// <summary>
        /// One fixture, and so one window, is created for the whole class; xUnit builds a new
        /// UiJobTests for every test, handing each the same fixture.
        /// </summary>
        private readonly ScopeFixture s;

        /// <summary>
        /// Runs before every test because xUnit makes a new instance per test. Clearing both
        /// variables returns the inputs to their defaults after any test that set its own signal.
        /// </summary>
        public UiJobTests(ScopeFixture fixture)
        {
            s = fixture;
            Environment.SetEnvironmentVariable("SCOPE_INPUT_A", null);
            Environment.SetEnvironmentVariable("SCOPE_INPUT_B", null);
        }

        /// <summary>
        /// Running at 1 ms/div, both channels at 1 V/div, channel A on.
        /// </summary>
        private void Live(bool channelB = false)
        {
            // SetRunning clicks start only when the running state differs, so Live works whether
            // the previous test left acquisition running or paused.
            s.SetRunning(true);
            CheckBox trigger = s.Find<CheckBox>("checkBoxTrig");
            s.Ui(() => trigger.Checked = false);
            // Turn takes one wheel notch per position from the given start, so passing the current
            // global makes it turn nothing when the knob already stands at 8.
            s.Turn("TimeKnob", 8, globleVariables.g_knobSelect);
            s.Turn("Ch1VoltageKnob", 1, globleVariables.g_knobVolatageSelect);
            // The click toggles, so it is made only when bit 0x10 of the mask disagrees with the
            // wanted state of picBoxCHBon; afterwards the bit matches channelB either way.
            if (((globleVariables.g_ChannelMask & 0x10) != 0) != channelB)
            {
                s.Click("picBoxCHBon");
            }
            if ((globleVariables.g_ChannelMask & 0x01) == 0)
            {
                s.Click("picBoxCHAon");
            }
            // The second volts knob is set only after channel B has been switched on above.
            if (channelB)
            {
                s.Turn("KnoBVolCH2", 1, globleVariables.g_knobVolatageSelect2);
            }
            // Gives acquisition half a second at the new settings before the test starts reading.
            Thread(500);
        }

        /// <summary>
        /// Whether more than three frames are drawn within 5 s; deep measure raises an event a frame.
        /// </summary>
        private bool FramesKeepComing()
        {
            // The handler only increments the captured counter; the event is raised once a frame
            // while deep measure is on.
            uint frames = 0;
            GraphNotifyHandler count = () => frames++;
            s.Form.GraphView.DrawDeepRefreshListValEvent += count;
            // Deep measure is switched on just for the count and off again afterwards, so the next
            // test does not find it on.
            s.Ui(() => s.Find<CheckBox>("DeepmeasureOn").Checked = true);
            // WaitFor checks every 50 ms. It returns true as soon as the fourth frame has been
            // counted, or false once 5 s have passed.
            bool coming = ScopeFixture.WaitFor(() => frames > 3, 5000);
            s.Ui(() => s.Find<CheckBox>("DeepmeasureOn").Checked = false);
            // Unsubscribing keeps later frames from calling into this test's closure.
            s.Form.GraphView.DrawDeepRefreshListValEvent -= count;
            return coming;
        }

        /// <summary>
        /// An item of a menu of the main menu strip.
        /// </summary>
        private ToolStripMenuItem MenuItem(string text)
        {
            // Flattens the first-level drop-down items of every top-level menu. Cast throws if a
            // top-level item is not a ToolStripMenuItem, and First throws when no item has the
            // text.
            return s.Ui(() => s.Form.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == text));
        }

        private object GraphField(string name)
        {
            // Reads a private instance field of the graph by reflection. It is called off the UI
            // thread and returns the value boxed, so callers cast it to the field's type.
            return typeof(UserControl1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(s.Form.GraphView);
        }

        /// <summary>
        /// A pixel of the graph as it draws itself, a twentieth of the plot below its top and the
        /// part across of the plot right of its left edge.
        /// </summary>
        private System.Drawing.Color GraphPixel(float across)
        {
            UserControl1 graph = s.Form.GraphView;
            return s.Ui(() =>
            {
                // DrawToBitmap renders the control into an offscreen bitmap rather than copying
                // the screen, so other windows lying over it do not change the pixel.
                using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(graph.Width, graph.Height))
                {
                    graph.DrawToBitmap(shot, graph.ClientRectangle);
                    // With across 0.05 and a plot 600 pixels wide, x is GraphRect.Left + 30. The y
                    // offset uses integer division, so a 410-pixel-high plot gives Top + 20.
                    return shot.GetPixel(graph.GraphRect.Left + (int)(graph.GraphRect.Width * across), graph.GraphRect.Top + graph.GraphRect.Height / 20);
                }
            });
        }

        /// <summary>
        /// The helper's name hides System.Threading.Thread in this class, which is why the fully
        /// qualified name is needed here.
        /// </summary>
        private static void Thread(int ms)
        {
            System.Threading.Thread.Sleep(ms);
        }

        private static double Volts(string text)
        {
            // Strips trailing V or A unit letters, so "0.984V" gives 0.984. The invariant culture
            // makes the dot parse on any machine. A reading with another suffix, such as mV, would
            // leave the m behind and fail to parse.
            return double.Parse(text.TrimEnd('V', 'A'), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Answers the file dialog that a click opened, as a user types the name and presses its
        /// button.
        /// </summary>
        private void AnswerFileDialog(string path)
        {
            // Assigned inside the polling lambda, so after WaitFor it holds the form that was
            // found.
            Form dialog = null;
            // The dialog is recognised by its "File name:" label rather than by its title.
            Func<Form, Label> nameLabel = f => f.Controls.OfType<Label>().FirstOrDefault(l => l.Text == "File name:");
            // Polls all open forms on the UI thread, for up to 5 s, until one of them carries that
            // label.
            Assert.True(ScopeFixture.WaitFor(() => (dialog = s.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => nameLabel(f) != null))) != null, 5000));
            s.Ui(() =>
            {
                // The name box is taken to be the combo box on the same row as the label. Pressing
                // the dialog's AcceptButton confirms the name that was typed.
                dialog.Controls.OfType<ComboBox>().First(c => c.Top == nameLabel(dialog).Top).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            });
        }

        [Fact]
        public void StartShowsTheLiveSignalAndPauseHoldsIt()
        {
            Live();
            // Column 4 of row 0 is the frequency, compared as exact text.
            Assert.True(ScopeFixture.WaitFor(() => s.Measure(0, 4) == "1.000kHz", 5000), s.Measure(0, 4));
            // Within a few codes: the zero calibration of another test may have moved the zeros.
            Assert.True(ScopeFixture.WaitFor(() => Math.Abs(Volts(s.Measure(0, 1)) - 1) < 0.1 && Math.Abs(Volts(s.Measure(0, 2)) + 1) < 0.1, 5000), s.Measure(0, 1) + " " + s.Measure(0, 2) + " knob " + globleVariables.g_knobVolatageSelect + " zero " + globleVariables.g_VbiasZero0 + " probe " + s.Form.m_ch1ProbeX);

            // Pausing leaves g_DAQstate at -1 and enables the overview scroll bar, as the next two
            // assertions check.
            s.SetRunning(false);
            Assert.Equal(-1, globleVariables.g_DAQstate);
            UserControl1 graph = s.Form.GraphView;
            Assert.True(s.Ui(() => graph.hScrollBarEpitome.Enabled));
            // The overview bar moves with the view: after the pause, the arrow keys and Ctrl+P.
            MethodInfo keyDown = typeof(Form1).GetMethod("Form1_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            // Keys.None first checks that the bar already matches the offset without moving it.
            // The two Right presses make the offset positive, and Ctrl+P brings it back to 0.
            // After every key the bar's value is offset + 1.
            foreach (Keys key in new[] { Keys.None, Keys.Right, Keys.Right, Keys.Control | Keys.P })
            {
                s.Ui(() => keyDown.Invoke(s.Form, new object[] { s.Form, new KeyEventArgs(key) }));
                Assert.Equal(graph.m_dataOffset + 1, s.Ui(() => graph.hScrollBarEpitome.Value));
                Assert.Equal(key == Keys.Right, graph.m_dataOffset > 0);
            }
        }

        [Fact]
        public void VoltsKnobChangesTheRangeAndKeepsTheMeasuredVolts()
        {
            Live();
            // One notch, from position 1 to 2.
            s.Turn("Ch1VoltageKnob", 2, 1);
            Assert.Equal(5, globleVariables.g_scale);
            // 0.5 V/div: 51 codes a division, 0.02 V a code.
            Assert.True(ScopeFixture.WaitFor(() => Math.Abs(Volts(s.Measure(0, 1)) - 1.0) < 0.05, 5000), s.Measure(0, 1));
            // The information strip shows the fine-adjusted volts per division of the axis.
            s.Scroll("trackBar_FineAdjustmentchA", 30);
            // Compares the axis step (a float) with the strip's value (a double) to 5 decimal
            // places, after the fine-adjustment slider has moved to 30.
            Assert.Equal((float)GraphField("m_AxisY0Step"), (double)GraphField("m_MeasureY"), 5);
            // The reset button undoes the fine adjustment, so later tests see the unadjusted axis.
            s.Click("butFineAdjustmentchA_r");
        }

        [Fact]
        public void SingleTriggerCapturesAFrameThatStartsAtTheLevel()
        {
            Live();
            CheckBox trigger = s.Find<CheckBox>("checkBoxTrig");
            s.Ui(() => trigger.Checked = true);
            s.Click("butTrigStart");
            Button single = s.Find<Button>("butTrigStart");
            // The button's text becomes "Single" once the single capture has been made; the
            // capture is awaited by polling the text.
            Assert.True(ScopeFixture.WaitFor(() => s.Ui(() => single.Text) == "Single", 5000), s.Ui(() => single.Text));
            byte level = s.Ui(() => s.Form.GraphView.GetTrigLevelByte0());
            // Reads the first sample of the acquisition buffer. For the default rising edge it
            // must lie between the level and 4 codes above it.
            byte first = Marshal.ReadByte(globleVariables.g_pBuffer);
            Assert.InRange(first, level, level + 4);
            s.Ui(() => trigger.Checked = false);
        }

        [Fact]
        public void AutoSetsTheTimeBaseForTheSignal()
        {
            Live();
            // Turns from gear 8 down to 2 first, so that AUTO has to move the knob back to pass.
            s.Turn("TimeKnob", 2, 8);
            // The wait allows up to 15 s; the button being enabled again, together with gear 8,
            // marks that auto has finished.
            s.Click("butAUTO");
            // 1 kHz: twice the period is 2 ms, the 1 ms/div gear.
            Assert.True(ScopeFixture.WaitFor(() => s.Find<Button>("butAUTO").Enabled && globleVariables.g_knobSelect == 8, 15000),
                "gear " + globleVariables.g_knobSelect);
        }

        [Fact]
        public void ChannelBAndAcCoupling()
        {
            // Channel A is given its own sine here, while B keeps the default square. Column 5 of
            // row 0 reads about 1 V with DC coupling and about 0 after the coupling click.
            Environment.SetEnvironmentVariable("SCOPE_INPUT_A", "sine,1000,1,1");
            Live(true);
            Assert.True(ScopeFixture.WaitFor(() => s.Measure(1, 4) == "1.000kHz", 5000), s.Measure(1, 4));
            Assert.True(ScopeFixture.WaitFor(() => Math.Abs(Volts(s.Measure(0, 5)) - 1) < 0.05, 5000), s.Measure(0, 5));

            // The coupling picture toggles, so the second click at the end of the test restores DC
            // coupling for the other tests.
            s.Click("picBxACDC_CHA");
            Assert.Equal(1, s.Form.m_chACoupleFlg);
            Assert.True(ScopeFixture.WaitFor(() => Math.Abs(Volts(s.Measure(0, 5))) < 0.05, 5000), s.Measure(0, 5));
            s.Click("picBxACDC_CHA");
        }

        [Fact]
        public void RecordThenReplayTheFrames()
        {
            Live();
            syreriaStorage storage = s.Ui(() => s.Form.ljtStorage1);
            // Asks the storage control to record three frames.
            s.Ui(() => ((NumericUpDown)storage.Controls.Find("numericFrames", true)[0]).Value = 3);
            s.Ui(() => ((Button)storage.Controls.Find("butRecord", true)[0]).PerformClick());
            // The file name is shown when the frames are written.
            Form notice = null;
            // Waits up to 10 s for the Notice box and closes it, so that later searches of the
            // open forms do not find it.
            Assert.True(ScopeFixture.WaitFor(() => (notice = s.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Notice"))) != null, 10000));
            s.Ui(() => notice.Close());
            string file = s.Ui(() => storage.GetFileFullName());
            // The file length expected for three frames: 148 + 3 × 131072 = 393364 bytes.
            Assert.Equal(148 + 3 * 131072, new FileInfo(file).Length);

            // An early stop rewrites the frame count at byte 34.
            s.Form.StorageingStop(file, 2);
            // BinaryReader reads little-endian, so the four bytes at offset 34 must hold 2 after
            // the early stop.
            using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
            {
                r.BaseStream.Seek(34, SeekOrigin.Begin);
                Assert.Equal(2u, r.ReadUInt32());
            }

            // With acquisition paused, the frequency cell is blanked next, so the 1 kHz it shows
            // again can only come from the replayed frames.
            s.SetRunning(false);
            // LoadFile is private and invoked by reflection; any exception it throws arrives
            // wrapped in TargetInvocationException.
            MethodInfo load = typeof(syreriaStorage).GetMethod("LoadFile", BindingFlags.Instance | BindingFlags.NonPublic);
            s.Ui(() => load.Invoke(storage, new object[] { file }));
            Assert.Equal(2u, globleVariables.g_TotleFileReadNum);
            s.Ui(() => s.Form.m_MyDbufferedListView.Items[0].SubItems[4].Text = "");
            s.Ui(() => ((Button)storage.Controls.Find("butPlay", true)[0]).PerformClick());
            Assert.True(ScopeFixture.WaitFor(() => s.Measure(0, 4) == "1.000kHz", 5000), s.Measure(0, 4));
            // With wait false the click is posted instead of invoked, because stopping opens a
            // modal box that would block Invoke until it closes.
            s.Click("butStorageStop", false);
            Form end = null;
            // The box's title is looked up in the program's resources, so the test does not depend
            // on the display language.
            Assert.True(ScopeFixture.WaitFor(() => (end = s.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == DstingsResText("StringNotice2")))) != null, 5000));
            s.Ui(() => end.Close());
            // Storage state 0 is expected once playback has been stopped.
            Assert.Equal(0, storage.GetState());

            // A file shorter than the header is refused like any other file that is not a recording.
            File.WriteAllBytes(file, new byte[6]);
            Exception thrown = null;
            // Posted with BeginInvoke because the refusal shows a modal box that would block s.Ui.
            // An exception is caught on the UI thread and stored so that the test thread can see
            // it.
            s.Form.BeginInvoke((Action)(() =>
            {
                try
                {
                    load.Invoke(storage, new object[] { file });
                }
                catch (TargetInvocationException e)
                {
                    thrown = e.InnerException;
                }
            }));
            Form refused = null;
            // The wait ends on either the "Open" box or a stored exception. A throw therefore
            // fails at Assert.Null at once instead of running out the 5 s.
            Assert.True(ScopeFixture.WaitFor(() => (refused = s.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Open"))) != null || thrown != null, 5000));
            Assert.Null(thrown);
            s.Ui(() => refused.Close());
            Assert.Equal(0, storage.GetState());
            File.Delete(file);
        }

        private static string DstingsResText(string name)
        {
            // GetString returns null for a missing name, and no form title equals null, so a wrong
            // resource name makes the caller's wait time out.
            return new System.Resources.ResourceManager("WindowsApplication1.DstingsRes", typeof(Form1).Assembly).GetString(name);
        }

        [Fact]
        public void UartTrafficIsDecodedUnderTheTrace()
        {
            // The Decode tab's defaults: idle low, inverted bits, LSB first. 0x55 then 0x0F.
            Environment.SetEnvironmentVariable("SCOPE_INPUT_A", "bits,9600,3.3,0,0000" + "1" + "01010101" + "0" + "000000" + "1" + "00001111" + "0" + "0000000000");
            // Live runs after the input is set, so acquisition starts on the bit pattern.
            Live();
            decodeControl decode = s.Find<decodeControl>("decodeControl1");
            // Parity index 0 is chosen before decoding is switched on.
            s.Ui(() => ((ComboBox)decode.Controls.Find("comboBoxparityUart", true)[0]).SelectedIndex = 0);
            s.Ui(() => ((RadioButton)decode.Controls.Find("radioButDecodeOn", true)[0]).Checked = true);
            UserControl1 graph = s.Form.GraphView;
            // Reaches the decoder's private results through the fields m_DeCoders, coder and
            // result in turn.
            object coder = typeof(UserControl1).GetField("m_DeCoders", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(graph);
            coder = coder.GetType().GetField("coder").GetValue(coder);
            IList result = (IList)coder.GetType().GetField("result", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(coder);
            // Each result's d_data is read as an int. The list is enumerated inside s.Ui, so it is
            // read on the UI thread.
            Func<int[]> values = () => s.Ui(() => result.Cast<object>().Select(r => (int)r.GetType().GetField("d_data").GetValue(r)).ToArray());
            // Both bytes only have to appear somewhere in the results; their order is not checked.
            Assert.True(ScopeFixture.WaitFor(() => values().Contains(0x55) && values().Contains(0x0F), 5000), string.Join(",", values()));
            // Decoding is switched off again so that later tests run without it.
            s.Ui(() => ((RadioButton)decode.Controls.Find("radioButDecodeOff", true)[0]).Checked = true);
        }

        [Fact]
        public void FftPaneShowsTheSinePeak()
        {
            Live();
            // FFT is reached through the graph's context menu, found by its text.
            ToolStripItem fft = s.Ui(() => s.Form.GraphView.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "FFT"));
            s.Ui(() => fft.PerformClick());
            Assert.True(globleVariables.m_bDrawFFTorNot);
            // Passes when g_fFreq comes within dbFFTfreqTransParameter of 1.0.
            Assert.True(ScopeFixture.WaitFor(() => Math.Abs(globleVariables.g_fFreq - 1.0) <= globleVariables.dbFFTfreqTransParameter, 5000),
                globleVariables.g_fFreq.ToString());
            // The user division with an empty box keeps the division it had.
            TextBox division = s.Find<TextBox>("textB_FFTDivision");
            // The box is emptied before user division is picked, and DV1 then sets m_DVnum to 1,
            // as asserted.
            s.Ui(() => division.Text = "");
            s.Ui(() => s.Find<RadioButton>("radioDEV_user").Checked = true);
            s.Ui(() => s.Find<RadioButton>("radioFFT_DV1").Checked = true);
            Assert.Equal(1, globleVariables.m_DVnum);
            // The box gets 1 back, and FFT is clicked a second time before the test ends.
            s.Ui(() => division.Text = "1");
            s.Ui(() => fft.PerformClick());
        }

        [Fact]
        public void DeviceLabelFollowsTheUsbDevices()
        {
            // The device list sits next to the test binaries; its contents are kept so that the
            // finally block can put them back.
            string list = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbdevices.txt");
            string devices = File.ReadAllText(list);
            Label label = s.Find<Label>("DeviceLabel");
            Assert.True(ScopeFixture.WaitFor(() => s.Ui(() => label.Text).Contains("is available"), 5000), s.Ui(() => label.Text));
            try
            {
                // An empty list makes the label say "missing", and a line with the device's ids
                // makes it say "needs driver".
                File.WriteAllText(list, "");
                Assert.True(ScopeFixture.WaitFor(() => s.Ui(() => label.Text).Contains("missing"), 5000));
                File.WriteAllText(list, "USB\\VID_8312&PID_8312\\1,,OSC802 USB Oscilloscope");
                Assert.True(ScopeFixture.WaitFor(() => s.Ui(() => label.Text).Contains("needs driver"), 5000), s.Ui(() => label.Text));
            }
            finally
            {
                // Restores the list even when an assertion fails, so later tests see the device as
                // available again.
                File.WriteAllText(list, devices);
            }
        }

        [Fact]
        public void UnpluggingTheDeviceStopsAndPluggingItInStarts()
        {
            Live();
            // SendDeviceChange calls WndProc through Invoke, so the message has been handled when
            // it returns and the globals can be asserted at once.
            s.SendDeviceChange(MyDLLimport.DBT_DEVICEREMOVECOMPLETE);
            Assert.Equal(-1, globleVariables.g_DAQstate);
            Assert.Equal(-1, globleVariables.g_DeviceOpenResult);
            // Arrival puts g_DAQstate back to 0, and live readings resume.
            s.SendDeviceChange(MyDLLimport.DBT_DEVICEARRIVAL);
            Assert.Equal(0, globleVariables.g_DAQstate);
            Assert.True(ScopeFixture.WaitFor(() => s.Measure(0, 4) == "1.000kHz", 5000), s.Measure(0, 4));
        }

        [Fact]
        public void SavedSetupLoadsBack()
        {
            Live();
            string file = Path.GetTempFileName();
            MethodInfo save = typeof(Form1).GetMethod("SaveConfig", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo read = typeof(Form1).GetMethod("ReadConfig", BindingFlags.Instance | BindingFlags.NonPublic);
            s.Ui(() => save.Invoke(s.Form, new object[] { file }));
            // Moves the knob away from 8 after saving, so that only the load can bring it back.
            s.Turn("TimeKnob", 5, 8);
            // As File > Load setup does after its dialog.
            Assert.True(s.Ui(() => (bool)read.Invoke(s.Form, new object[] { file })));
            // The UI is applied before the IO, in that order, after ReadConfig has returned true.
            s.Ui(() => typeof(Form1).GetMethod("PerformCfgUI", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s.Form, null));
            s.Ui(() => typeof(Form1).GetMethod("PerformCfgIO", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s.Form, null));
            Assert.Equal(8u, globleVariables.g_knobSelect);
            // At gear 8 the setting is 12.5 data points per pixel.
            Assert.Equal(12.5, globleVariables.g_GlobSetting_struc.g_dataNumPerPixar);
            File.Delete(file);
        }

        [Fact]
        public void ZeroCalibrationTakesTheZeroOfEveryRange()
        {
            // Both inputs are given zero amplitude.
            Environment.SetEnvironmentVariable("SCOPE_INPUT_A", "sine,1000,0,0");
            Environment.SetEnvironmentVariable("SCOPE_INPUT_B", "sine,1000,0,0");
            Live(true);
            adjustcontrol adjust = s.Find<adjustcontrol>("adjustcontrol1");
            // Both boxes are cleared, so the wait cannot pass on values left over from an earlier
            // run.
            s.Ui(() => adjust.zero020mv.Text = adjust.zero120mv.Text = "");
            s.Click("butZero");
            // The stand-in's zero codes of the 20 mV range are 125 (A) and 131 (B).
            Assert.True(ScopeFixture.WaitFor(() => s.Ui(() => adjust.zero020mv.Text) == "125" && s.Ui(() => adjust.zero120mv.Text) == "131", 10000),
                s.Ui(() => adjust.zero020mv.Text));
        }

        [Fact]
        public void DeepMeasureListsTheEdges()
        {
            Live();
            // Deep measure stays on for the listing and is switched off at the end of the test.
            s.Ui(() => s.Find<CheckBox>("DeepmeasureOn").Checked = true);
            // Ten periods of 1 ms on screen: the edges follow each other by 1 ms.
            Assert.True(ScopeFixture.WaitFor(() => s.Ui(() => s.Form.m_DeepMeasureListView.Items[2].SubItems[2].Text).StartsWith("001.0"), 5000),
                s.Ui(() => s.Form.m_DeepMeasureListView.Items[2].SubItems[2].Text));
            // Exported with channel B off, its empty cells keep their columns.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // Not waited on, because the export opens a modal file dialog that AnswerFileDialog
            // answers.
            s.Click("butDeepmeasureExport", false);
            AnswerFileDialog(file);
            Assert.True(ScopeFixture.WaitFor(() => s.Ui(() => File.Exists(file)), 5000));
            // The first five lines are skipped before the rows; every remaining row must split
            // into 5 tab-separated fields.
            string[] rows = File.ReadAllLines(file).Skip(5).ToArray();
            Assert.NotEmpty(rows);
            Assert.All(rows, row => Assert.Equal(5, row.Split('\t').Length));
            File.Delete(file);
            s.Ui(() => s.Find<CheckBox>("DeepmeasureOn").Checked = false);
        }

        [Fact]
        public void MagnifierWindowShowsItsMeasurement()
        {
            Live();
            s.Ui(() => s.Find<CheckBox>("ckBoxmmsFreq").Checked = true);
            // Entry 3 of the magnifier windows is the one tied to ckBoxmmsFreq here.
            FormMaxVal window = s.Ui(() => s.Form.forMeasureMagnifyingGlass[3]);
            Assert.True(ScopeFixture.WaitFor(() => s.Ui(() => window.Visible && window.labVal.Text == "1.000kHz"), 5000));
            s.Ui(() => s.Find<CheckBox>("ckBoxmmsFreq").Checked = false);
            // Unchecking hides the window; it does not close it.
            Assert.False(s.Ui(() => window.Visible));
            // Windows shutting down closes the window instead of hiding it.
            FormClosingEventArgs shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
            // Calls OnFormClosing directly with a shutdown reason and a Cancel that starts false;
            // the window must leave it false.
            s.Ui(() => typeof(Form).GetMethod("OnFormClosing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { shutdown }));
            Assert.False(shutdown.Cancel);
        }

        [Fact]
        public void ProbeTimesTenScalesTheReadings()
        {
            Live();
            ComboBox probe = s.Find<ComboBox>("comboBoxProbechA");
            s.Ui(() => probe.SelectedIndex = 1);
            // The times-ten probe gives a reading near 9.84 V, compared with a tolerance of 0.2.
            Assert.True(ScopeFixture.WaitFor(() => Math.Abs(Volts(s.Measure(0, 1)) - 9.84) < 0.2, 5000), s.Measure(0, 1));
            s.Ui(() => probe.SelectedIndex = 0);
        }

        [Fact]
        public void TimeKnobSetsTheRateAndTheAxis()
        {
            Live();
            // Turns the time knob to position 0, the fastest gear.
            s.Turn("TimeKnob", 0, 8);
            // A click on the knob (here on position 0) takes the focus, so the wheel turns it next.
            LJTKNOB1 knob = s.Find<LJTKNOB1>("TimeKnob");
            // The focus is moved to the graph first, so that the Focused assertion shows the click
            // is what took it.
            s.Ui(() => s.Form.GraphView.Focus());
            // The left-button press lands at x 0, y knob.Height, the knob's bottom-left corner.
            s.Ui(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(knob, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, knob.Height, 0) }));
            Assert.True(s.Ui(() => knob.Focused));
            // At position 0 these are the values expected: a rate of 80000, low nibble 0 of the
            // control byte, and a 50 ns axis step.
            Assert.Equal(80000, globleVariables.m_CurrentFreq);
            Assert.Equal(0, globleVariables.g_CtrlByte0 & 0x0F);
            Assert.Equal(50f, s.Form.GraphView.m_XaxisStep);
            Assert.Equal("ns", s.Form.GraphView.m_StrXaxis);
            Assert.Equal(0.08, globleVariables.g_GlobSetting_struc.g_dataNumPerPixar);
        }

        [Fact]
        public void TimeFineAdjustmentStretchesTheAxis()
        {
            Live();
            // The slider value becomes m_Timescale unchanged, and the axis step is it divided by
            // 100: 150 gives 1.5.
            s.Scroll("trackBar_FineAdjustmentTime", 150);
            Assert.Equal(150u, s.Form.GraphView.m_Timescale);
            Assert.Equal(1.5f, s.Form.GraphView.m_XaxisStep);
            // 1.5 ms/div: one and a half periods a division, 1 ms from edge to edge.
            Assert.True(ScopeFixture.WaitFor(() => s.Measure(0, 4) == "1.000kHz", 5000));
            // The reset button sets m_Timescale back to 100.
            s.Click("butFineAdjustmentTime_r");
            Assert.Equal(100u, s.Form.GraphView.m_Timescale);
        }

        [Fact]
        public void CurrentProbeReadsInAmperes()
        {
            Live();
            CheckBox current = s.Find<CheckBox>("checkBoxCurrentProbes");
            s.Ui(() => current.Checked = true);
            // Only the unit letter of the maximum is checked, A with the current probe and V
            // without it.
            Assert.True(ScopeFixture.WaitFor(() => s.Measure(0, 1).EndsWith("A"), 5000), s.Measure(0, 1));
            s.Ui(() => current.Checked = false);
            Assert.True(ScopeFixture.WaitFor(() => s.Measure(0, 1).EndsWith("V"), 5000), s.Measure(0, 1));
        }

        [Fact]
        public void DifferentialProbeScalesChannelB()
        {
            Live(true);
            // Differential probe index 1 is selected before the probe is switched on.
            s.Ui(() => s.Find<ComboBox>("comboBoxDifferentialProbe").SelectedIndex = 1);
            s.Ui(() => s.Find<CheckBox>("checkBoxDifferentialProbe").Checked = true);
            // 10.5 for the lead spacing times 3.152.
            Assert.True(ScopeFixture.WaitFor(() => Math.Abs(Volts(s.Measure(1, 1)) / (10.5 * 3.152) - 1) < 0.1, 5000), s.Measure(1, 1));
            // The axis label of channel B changes, as the graph's private field shows.
            Assert.Equal("chB:V", GraphField("m_AxisY1Label"));
            s.Ui(() => s.Find<CheckBox>("checkBoxDifferentialProbe").Checked = false);
        }

        [Fact]
        public void FallingEdgeTriggersOnTheWayDown()
        {
            Live();
            CheckBox trigger = s.Find<CheckBox>("checkBoxTrig");
            s.Ui(() => trigger.Checked = true);
            s.Click("DnEdge");
            s.Click("butTrigStart");
            Assert.True(ScopeFixture.WaitFor(() => s.Find<Button>("butTrigStart").Text == "Single", 5000));
            // Gives another 300 ms after the single capture before the buffer is read.
            Thread(300);
            byte level = s.Ui(() => s.Form.GraphView.GetTrigLevelByte0());
            byte first = Marshal.ReadByte(globleVariables.g_pBuffer);
            // On a falling edge the first sample lies between 4 codes below the level and the
            // level, and sample 200 lies lower still.
            Assert.InRange(first, level - 4, level);
            Assert.True(Marshal.ReadByte(globleVariables.g_pBuffer, 200) < first);
            // Switching back to the rising edge keeps later trigger tests on their default.
            s.Click("ButUpEdge");
            s.Ui(() => trigger.Checked = false);
        }

        [Fact]
        public void NormalTriggerKeepsReArming()
        {
            Live();
            CheckBox trigger = s.Find<CheckBox>("checkBoxTrig");
            s.Ui(() => trigger.Checked = true);
            Button normal = s.Find<Button>("butTrigNormal");
            int blinks = 0, offUiThread = 0;
            // InvokeRequired is true only when the handler is called off the UI thread, and each
            // such call is counted.
            EventHandler blink = delegate { blinks++; offUiThread += normal.InvokeRequired ? 1 : 0; };
            normal.BackColorChanged += blink;
            s.Click("butTrigNormal");
            // After the click the button shows the resource text for stopping.
            Assert.Equal(DstingsResText("StringTriggerStop"), normal.Text);
            Assert.True(FramesKeepComing());
            s.Ui(() => trigger.Checked = false);
            normal.BackColorChanged -= blink;
            // The blink timer's handler runs on the UI thread.
            Assert.True(blinks > 1);
            Assert.Equal(0, offUiThread);
        }

        [Fact]
        public void AutoTriggerKeepsShowingFramesWithoutAnEdge()
        {
            Live();
            // The input is changed after Live, to a flat zero sine, so no edge crosses the level
            // and any frames that come are drawn without one.
            Environment.SetEnvironmentVariable("SCOPE_INPUT_A", "sine,1000,0,0");
            CheckBox trigger = s.Find<CheckBox>("checkBoxTrig");
            s.Ui(() => trigger.Checked = true);
            Assert.True(FramesKeepComing());
            s.Ui(() => trigger.Checked = false);
        }

        [Fact]
        public void AcquisitionModeRadiosFollowEachOther()
        {
            Live();
            s.Ui(() => s.Find<RadioButton>("radioAcqMod_PP").Checked = true);
            // Choosing a mode in one radio group checks the matching radio in the other group, in
            // both directions.
            Assert.Equal(AcquisitionMode.P2PAcMode, globleVariables.g_AcquisionMode);
            Assert.True(s.Find<RadioButton>("radioAcqMod_PP_adv").Checked);
            s.Ui(() => s.Find<RadioButton>("radioAcqMod_Normal_adv").Checked = true);
            Assert.Equal(AcquisitionMode.NormalAcMode, globleVariables.g_AcquisionMode);
            Assert.True(s.Find<RadioButton>("radioAcqMod_Normal").Checked);
        }

        [Fact]
        public void DisplayOptionsReachTheGraph()
        {
            Live();
            s.Ui(() => s.Find<RadioButton>("radioButLinearInterpo").Checked = true);
            Assert.True(s.Form.GraphView.m_LinearInterpolation);
            s.Ui(() => s.Find<RadioButton>("radioButSineInterpo").Checked = true);
            Assert.False(s.Form.GraphView.m_LinearInterpolation);
            // The Dots item clears m_VectorDot, and the first item of its parent menu sets it
            // again.
            ToolStripMenuItem dots = MenuItem("Dots");
            s.Ui(() => dots.PerformClick());
            Assert.False(s.Form.GraphView.m_VectorDot);
            s.Ui(() => ((ToolStripMenuItem)dots.OwnerItem).DropDownItems[0].PerformClick());
            Assert.True(s.Form.GraphView.m_VectorDot);
            // Afterglow keeps the grid visible: the left edge of the plot stays as it was.
            System.Drawing.Color edge = GraphPixel(0);
            s.Ui(() => s.Find<CheckBox>("checkBoxAfterGlow").Checked = true);
            // Two seconds let several frames be drawn with afterglow before the edge is sampled
            // again.
            Thread(2000);
            Assert.Equal(edge.ToArgb(), GraphPixel(0).ToArgb());
            s.Ui(() => s.Find<CheckBox>("checkBoxAfterGlow").Checked = false);
        }

        [Fact]
        public void FrequencyCompensationFollowsTheSignal()
        {
            // A 3 MHz sine is set before Live, and the fastest gear is chosen next.
            Environment.SetEnvironmentVariable("SCOPE_INPUT_A", "sine,3000000,1,0");
            Live();
            s.Turn("TimeKnob", 0, 8);
            s.Ui(() => s.Find<RadioButton>("radioButHistrionicON").Checked = true);
            // Difference between the graph's m_RangeA and the plain range, g_RangeY ×
            // g_CurrentScale_ch0; any value away from zero means the compensated range is in use.
            Func<double> offPlainRange = () => (double)GraphField("m_RangeA") - globleVariables.g_RangeY * globleVariables.g_CurrentScale_ch0;
            // 3 MHz is above the 2 MHz threshold: the graph takes the compensated range.
            Assert.True(ScopeFixture.WaitFor(() => Math.Abs(offPlainRange()) > 0.001, 5000));
            // Below the threshold again, the graph gets the plain range back.
            Environment.SetEnvironmentVariable("SCOPE_INPUT_A", null);
            // Clearing the variable returns A to its default 1 kHz input, and the difference must
            // fall below 1e-9.
            Assert.True(ScopeFixture.WaitFor(() => Math.Abs(offPlainRange()) < 1e-9, 5000), offPlainRange().ToString());
            s.Ui(() => s.Find<RadioButton>("radioButHistrionicOFF").Checked = true);
        }

        [Fact]
        public void GraphMenuZoomsARange()
        {
            Live();
            // The first context-menu item is a submenu. Its first entry zooms to 250 points with a
            // 0.5 step, and its fourth entry sets the step to 1.
            ToolStripMenuItem zoom = s.Ui(() => (ToolStripMenuItem)s.Form.GraphView.ContextMenuStrip.Items[0]);
            s.Ui(() => zoom.DropDownItems[0].PerformClick());
            Assert.True(globleVariables.bDrawZoomOrnot);
            Assert.Equal(250u, globleVariables.g_ZoomedLength);
            Assert.Equal(0.5f, s.Form.GraphView.getZoomedInfoStruct.m_XaxisStep);
            s.Ui(() => zoom.DropDownItems[3].PerformClick());
            Assert.Equal(1f, s.Form.GraphView.getZoomedInfoStruct.m_XaxisStep);
        }

        [Fact]
        public void RefreshRateSliderSetsTheReadPause()
        {
            Live();
            // The slider is moved to 100 and, at the end of the test, to 190.
            s.Scroll("trackBarWaveformrefreshrate", 100);
            // The slider runs from 10 to 200 the other way round: 100 gives 110 ms, 9 frames a second.
            Assert.Equal(110, globleVariables.g_Waveformrefreshrate);
            // 1000 / 110 is about 9.09, shown as 9.
            Assert.Equal("9", s.Find<Label>("labelWrefreshrate").Text);
            s.Scroll("trackBarWaveformrefreshrate", 190);
        }

        [Fact]
        public void FactoryResetRestoresTheDefaults()
        {
            Live(true);
            // Reset returns gear 2, only channel A, and volts position 0, whatever Live set
            // before.
            s.Click("butReset");
            Assert.Equal(2u, globleVariables.g_knobSelect);
            Assert.Equal(1, globleVariables.g_ChannelMask);
            Assert.Equal(0u, globleVariables.g_knobVolatageSelect);
        }

        [Fact]
        public void CompareImageIsDrawnBehindTheGrid()
        {
            axisRectbackgroundimageControl compare = s.Find<axisRectbackgroundimageControl>("axisRectbackgroundimageControl1");
            s.Ui(() => ((RadioButton)compare.Controls.Find("rButON", true)[0]).Checked = true);
            UserControl1 graph = s.Form.GraphView;
            // A 200 × 200 bitmap filled red is handed to the graph as the compare image.
            using (System.Drawing.Bitmap red = new System.Drawing.Bitmap(200, 200))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(red))
                {
                    g.Clear(System.Drawing.Color.Red);
                }
                // What Browse hands the graph after its file dialog.
                s.Ui(() => graph.setDrawBackgroundImage(red));
            }
            // Samples the plot 5% of its width in from the left edge, where the red image must
            // show through.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), GraphPixel(0.05f).ToArgb());
            // Browse to a file that is no image: the user is told, and the program goes on.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            File.WriteAllText(file, "no image");
            // Not waited on, because Browse opens a modal file dialog.
            s.Click("butBrowse", false);
            AnswerFileDialog(file);
            Form box = null;
            // The refusal box is found by its title, within 5 s.
            Assert.True(ScopeFixture.WaitFor(() => (box = s.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "addBackgroundImage"))) != null, 5000));
            s.Ui(() => box.Close());
            File.Delete(file);
            s.Ui(() => ((RadioButton)compare.Controls.Find("rButOFF", true)[0]).Checked = true);
        }

        [Fact]
        public void AboutAndSupportOpenTheirWindows()
        {
            // The About item opens the Info window, which is closed at once.
            ToolStripMenuItem about = MenuItem("About");
            s.Ui(() => about.PerformClick());
            Form info = s.Ui(() => Application.OpenForms.Cast<Form>().First(f => f.Text == "Info"));
            s.Ui(() => info.Close());
            // Not waited on, because the support window may block until it is closed.
            s.Click("picSupport", false);
            Form support = null;
            Assert.True(ScopeFixture.WaitFor(() => (support = s.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FormSupport))) != null, 5000));
            s.Ui(() => support.Close());
        }
    }
}
