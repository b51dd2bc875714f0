/*
 * Writes fixed-size frames to a .dat file after a binary header, and reads them back by frame
 * number for review. A record click builds the header from the parameters given to SetParameters,
 * the chosen frame count and the model name. SetData then appends one frame per call. An open
 * click reads a header back through ReadHeader, and GetData seeks to single frames. m_State
 * decides which buttons are enabled, and event codes tell the host what the user did. Both file
 * streams are touched only under m_lock, which SetData, GetData, SetFileClose, butRecord_Click and
 * LoadFile take.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace storefileCtrol
{
    public delegate void MYSelectChangedHandler(uint i);

    /// <summary>
    /// Records frames to a file and plays them back. It raises MYSelectChangedevent with 0 when a
    /// recording starts, 1 when a file is loaded, 100 when playback stops, 200 when it starts and
    /// 500 plus the frame number when a frame is chosen on the slider. States: 0 idle, 1
    /// recording, 2 file loaded, 3 playing.
    /// The file is a 148-byte header, with the frame count at byte 34, then the frames.
    /// </summary>
    public partial class syreriaStorage : UserControl
    {
        /// <summary>
        /// Fixed width of the model name at the start of the header. Longer names are cut to this
        /// length on write, and shorter ones are padded with zero bytes that ReadHeader trims.
        /// </summary>
        private const int ModelLength = 16;
        /// <summary>
        /// ReadHeader consumes exactly this many bytes: 16 model, 8 single bytes, two 4-byte
        /// trigger values, 2 zero levels, two 4-byte counts, an 8-byte double, 2 amplitudes, twelve
        /// 4-byte ints and twelve 4-byte floats (16+8+8+2+8+8+2+48+48 = 148). GetData seeks past
        /// it, so WriteHeader must keep the same order and widths.
        /// </summary>
        private const int HeaderSize = 148;

        public event MYSelectChangedHandler MYSelectChangedevent;

        private readonly object m_lock = new object();
        /// <summary>
        /// GetState and SetState read and write this without the lock; the value meanings are in
        /// the class summary.
        /// </summary>
        private volatile int m_State;
        private string m_Model = "";
        /// <summary>
        /// Header for the next recording, as given by SetParameters; its frameNumber is replaced by
        /// the chosen count when recording starts.
        /// </summary>
        private StreamParaHead m_Parameters;
        /// <summary>
        /// Header of the file open for review; GetData bounds frame numbers by its frameNumber and
        /// sizes each read by its dataNumOneShot.
        /// </summary>
        private StreamParaHead m_Loaded;
        /// <summary>
        /// Together with the idle state, this decides whether the record button is enabled.
        /// </summary>
        private bool m_RecordFunctional;
        /// <summary>
        /// Open only while recording; SetData drops frames while it is null.
        /// </summary>
        private FileStream m_RecordStream;
        /// <summary>
        /// Reused buffer for one frame, sized to dataNumOneShot when recording starts. Its length
        /// decides how many bytes SetData copies and writes.
        /// </summary>
        private byte[] m_Frame = new byte[0];
        /// <summary>
        /// Full path of the last recording; GetFileFullName still returns it after the file is
        /// closed.
        /// </summary>
        private string m_RecordName = "";
        private FileStream m_ReviewStream;
        private string m_ReviewName = "";

        public syreriaStorage()
        {
            InitializeComponent();
            // Applies the idle state's button rules; m_RecordFunctional is still false here, so
            // record starts disabled.
            UpdateButtons();
        }

        public void SetModel(string model)
        {
            m_Model = model;
        }

        /// <summary>
        /// The settings a recording started after this carries.
        /// </summary>
        public void SetParameters(StreamParaHead head)
        {
            m_Parameters = head;
        }

        /// <summary>
        /// The header of the loaded file.
        /// </summary>
        public StreamParaHead GetParameters()
        {
            return m_Loaded;
        }

        public void SetRecordFunctional(bool on)
        {
            m_RecordFunctional = on;
            UpdateButtons();
        }

        public int GetState()
        {
            return m_State;
        }

        public void SetState(int state)
        {
            m_State = state;
            // SetState raises no event; only the click handlers call Raise after changing state.
            UpdateButtons();
        }

        /// <summary>
        /// The number of frames to record.
        /// </summary>
        public uint GetFrameCnt()
        {
            // The box holds a decimal, and the cast drops any fraction.
            return (uint)numericFrames.Value;
        }

        /// <summary>
        /// Appends one frame, dataNumOneShot bytes of the recording header, from buffer.
        /// </summary>
        public void SetData(IntPtr buffer, int n)
        {
            lock (m_lock)
            {
                // Frames that arrive before a record click or after SetFileClose are discarded
                // without notice.
                if (m_RecordStream == null)
                {
                    return;
                }
                // Copies the frame size fixed at record start from unmanaged memory, so the
                // caller's buffer must hold at least that many bytes.
                Marshal.Copy(buffer, m_Frame, 0, m_Frame.Length);
                // Frames are written back to back after the header, so the n-th call becomes frame
                // n of the file.
                m_RecordStream.Write(m_Frame, 0, m_Frame.Length);
            }
        }

        /// <summary>
        /// Copies frame number frame (from 1) of the loaded file into buffer. Returns 1 when it
        /// was read, 0 when there is no such frame and -1 when the file cannot give it.
        /// </summary>
        public int GetData(IntPtr buffer, uint frame)
        {
            lock (m_lock)
            {
                if (m_ReviewStream == null)
                {
                    return -1;
                }
                // frameNumber is the count requested at record start, written before any frame
                // arrived. A frame within that count but past the written data fails the length
                // check below instead.
                if (frame < 1 || frame > m_Loaded.frameNumber)
                {
                    return 0;
                }
                byte[] data = new byte[m_Loaded.dataNumOneShot];
                // Frame numbers start at 1: with 64-byte frames, frame 3 starts at 148 + 2 * 64 =
                // 276.
                m_ReviewStream.Seek(HeaderSize + (long)(frame - 1) * data.Length, SeekOrigin.Begin);
                // A short read, such as a frame beyond what was written, returns -1 and leaves
                // buffer untouched.
                if (m_ReviewStream.Read(data, 0, data.Length) != data.Length)
                {
                    return -1;
                }
                Marshal.Copy(data, 0, buffer, data.Length);
            }
            // BeginInvoke needs a window handle and runs the slider update on the control's
            // thread. Without a handle, the slider is left as it is.
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    // Keeps the value inside the slider's range.
                    trackBarFrame.Value = (int)Math.Min(frame, (uint)trackBarFrame.Maximum);
                }));
            }
            return 1;
        }

        public void SetProgress(int total, int done)
        {
            // Maximum is at least 1 and Value is clamped into 0..Maximum: SetProgress(0, 5) gives
            // Maximum 1 and Value 1, and SetProgress(10, -2) gives Value 0.
            progressBarStorage.Maximum = Math.Max(1, total);
            progressBarStorage.Value = Math.Max(0, Math.Min(progressBarStorage.Maximum, done));
        }

        /// <summary>
        /// Closes the recording or the loaded file; the control is idle afterwards.
        /// </summary>
        public void SetFileClose()
        {
            lock (m_lock)
            {
                // Each stream is checked on its own, so this works from any state, including with
                // nothing open.
                if (m_RecordStream != null)
                {
                    m_RecordStream.Close();
                    m_RecordStream = null;
                }
                if (m_ReviewStream != null)
                {
                    m_ReviewStream.Close();
                    m_ReviewStream = null;
                }
            }
            // Done outside the lock, since it only touches controls; no event is raised.
            SetState(0);
        }

        public string GetFileFullName()
        {
            return m_RecordName;
        }

        public string GetReviewingName()
        {
            // Only the file name is returned, without its folder.
            return Path.GetFileName(m_ReviewName);
        }

        private void Raise(uint code)
        {
            // With no handler attached, the code is dropped.
            if (MYSelectChangedevent != null)
            {
                MYSelectChangedevent(code);
            }
        }

        private void UpdateButtons()
        {
            // Idle allows record (when enabled), the frame count and open; loaded allows open,
            // play and the slider; playing allows stop and the slider; recording disables all of
            // these.
            butRecord.Enabled = m_State == 0 && m_RecordFunctional;
            numericFrames.Enabled = m_State == 0;
            butOpen.Enabled = m_State == 0 || m_State == 2;
            butPlay.Enabled = m_State == 2;
            butStop.Enabled = m_State == 3;
            trackBarFrame.Enabled = m_State == 2 || m_State == 3;
        }

        private static void WriteHeader(BinaryWriter w, string model, StreamParaHead h)
        {
            byte[] name = new byte[ModelLength];
            // Encodes at most 16 ASCII characters; unused bytes stay zero from the new array.
            Encoding.ASCII.GetBytes(model, 0, Math.Min(model.Length, ModelLength), name, 0);
            w.Write(name);
            w.Write(h.channelMask);
            w.Write(h.KnobSelect);
            w.Write(h.KnobVoltageSelect);
            w.Write(h.KnobVoltageSelect2);
            w.Write(h.KnobSelectComboIdx);
            w.Write(h.ch1CoupleFlg);
            w.Write(h.ch2CoupleFlg);
            w.Write(h.TrigEdge);
            w.Write(h.TrigChan);
            w.Write(h.TrigeMode);
            w.Write(h.chan0ZeroLevel);
            w.Write(h.chan1ZeroLevel);
            w.Write(h.frameNumber);
            w.Write(h.dataNumOneShot);
            w.Write(h.dataNumPerPixar);
            w.Write(h.chan0Amp);
            w.Write(h.chan1Amp);
            // The twelve zero offsets and then the twelve scales go out in this fixed order, which
            // ReadHeader reads back field by field.
            foreach (int zero in new int[] { h.VbiasZero01v, h.VbiasZero11v, h.VbiasZero0500mv, h.VbiasZero1500mv,
                h.VbiasZero0200mv, h.VbiasZero1200mv, h.VbiasZero0100mv, h.VbiasZero1100mv,
                h.VbiasZero050mv, h.VbiasZero150mv, h.VbiasZero020mv, h.VbiasZero120mv })
            {
                w.Write(zero);
            }
            foreach (float scale in new float[] { h.Vscale_1v_ch0, h.Vscale_1v_ch1, h.Vscale_500mv_ch0, h.Vscale_500mv_ch1,
                h.Vscale_200mv_ch0, h.Vscale_200mv_ch1, h.Vscale_100mv_ch0, h.Vscale_100mv_ch1,
                h.Vscale_50mv_ch0, h.Vscale_50mv_ch1, h.Vscale_20mv_ch0, h.Vscale_20mv_ch1 })
            {
                w.Write(scale);
            }
        }

        private static StreamParaHead ReadHeader(BinaryReader r, out string model)
        {
            StreamParaHead h = new StreamParaHead();
            // TrimEnd removes the zero padding, so the name can be compared with m_Model in
            // LoadFile.
            model = Encoding.ASCII.GetString(r.ReadBytes(ModelLength)).TrimEnd('\0');
            h.channelMask = r.ReadByte();
            h.KnobSelect = r.ReadByte();
            h.KnobVoltageSelect = r.ReadByte();
            h.KnobVoltageSelect2 = r.ReadByte();
            h.KnobSelectComboIdx = r.ReadByte();
            h.ch1CoupleFlg = r.ReadByte();
            h.ch2CoupleFlg = r.ReadByte();
            h.TrigEdge = r.ReadByte();
            h.TrigChan = r.ReadUInt32();
            h.TrigeMode = r.ReadUInt32();
            h.chan0ZeroLevel = r.ReadByte();
            h.chan1ZeroLevel = r.ReadByte();
            h.frameNumber = r.ReadUInt32();
            h.dataNumOneShot = r.ReadUInt32();
            h.dataNumPerPixar = r.ReadDouble();
            h.chan0Amp = r.ReadByte();
            h.chan1Amp = r.ReadByte();
            h.VbiasZero01v = r.ReadInt32();
            h.VbiasZero11v = r.ReadInt32();
            h.VbiasZero0500mv = r.ReadInt32();
            h.VbiasZero1500mv = r.ReadInt32();
            h.VbiasZero0200mv = r.ReadInt32();
            h.VbiasZero1200mv = r.ReadInt32();
            h.VbiasZero0100mv = r.ReadInt32();
            h.VbiasZero1100mv = r.ReadInt32();
            h.VbiasZero050mv = r.ReadInt32();
            h.VbiasZero150mv = r.ReadInt32();
            h.VbiasZero020mv = r.ReadInt32();
            h.VbiasZero120mv = r.ReadInt32();
            h.Vscale_1v_ch0 = r.ReadSingle();
            h.Vscale_1v_ch1 = r.ReadSingle();
            h.Vscale_500mv_ch0 = r.ReadSingle();
            h.Vscale_500mv_ch1 = r.ReadSingle();
            h.Vscale_200mv_ch0 = r.ReadSingle();
            h.Vscale_200mv_ch1 = r.ReadSingle();
            h.Vscale_100mv_ch0 = r.ReadSingle();
            h.Vscale_100mv_ch1 = r.ReadSingle();
            h.Vscale_50mv_ch0 = r.ReadSingle();
            h.Vscale_50mv_ch1 = r.ReadSingle();
            h.Vscale_20mv_ch0 = r.ReadSingle();
            h.Vscale_20mv_ch1 = r.ReadSingle();
            return h;
        }

        /// <summary>
        /// Opens a new file beside the program, writes the header with the chosen frame count and
        /// waits for the frames.
        /// </summary>
        private void butRecord_Click(object sender, EventArgs e)
        {
            // Recordings go to a Record folder under the startup folder, created on demand; the
            // open dialog starts in the same folder.
            string folder = Path.Combine(Application.StartupPath, "Record");
            Directory.CreateDirectory(folder);
            StreamParaHead head = m_Parameters;
            // The header states the requested count and is not rewritten when the file closes.
            head.frameNumber = GetFrameCnt();
            lock (m_lock)
            {
                // The name is the model, an underscore and a timestamp down to the second in
                // twelve digits. FileMode.Create replaces any file that already has that name.
                m_RecordName = Path.Combine(folder, m_Model + "_" + DateTime.Now.ToString("yyMMddHHmmss") + ".dat");
                m_RecordStream = new FileStream(m_RecordName, FileMode.Create, FileAccess.Write);
                // The writer only lays out the header; m_RecordStream stays open for SetData.
                WriteHeader(new BinaryWriter(m_RecordStream), m_Model, head);
                // The frame size is fixed here, so later SetParameters calls do not affect a
                // recording in progress.
                m_Frame = new byte[head.dataNumOneShot];
            }
            progressBarStorage.Value = 0;
            // State changes before Raise(0), so a handler already sees state 1.
            SetState(1);
            Raise(0);
        }

        private void butOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Recording (*.dat)|*.dat|All Files (*.*)|*.*";
                dialog.InitialDirectory = Path.Combine(Application.StartupPath, "Record");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Cancel leaves the current file and state as they are.
                    LoadFile(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Loads a recording of this model for review.
        /// </summary>
        private void LoadFile(string path)
        {
            string model;
            lock (m_lock)
            {
                // A file already under review is replaced by the new one.
                if (m_ReviewStream != null)
                {
                    m_ReviewStream.Close();
                }
                // FileShare.Read lets other readers open the same file meanwhile.
                m_ReviewStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                try
                {
                    m_Loaded = ReadHeader(new BinaryReader(m_ReviewStream), out model);
                }
                catch (EndOfStreamException)
                {
                    // A file shorter than the header is treated like a wrong model.
                    model = null;
                }
            }
            // On mismatch, SetFileClose closes every stream, including any recording, and returns
            // to idle before the message.
            if (model != m_Model)
            {
                SetFileClose();
                MessageBox.Show(path + " is not a recording of " + m_Model + ".", "Open");
                return;
            }
            m_ReviewName = path;
            trackBarFrame.Minimum = 1;
            // The slider runs from 1 to frameNumber, and stays at least 1 so Maximum never falls
            // below Minimum.
            trackBarFrame.Maximum = (int)Math.Max(1, m_Loaded.frameNumber);
            trackBarFrame.Value = 1;
            SetState(2);
            // Raised after the slider and state are set, so a handler can call GetData at once.
            Raise(1);
        }

        private void butPlay_Click(object sender, EventArgs e)
        {
            // Play and stop read no frames; they only switch state and report codes 200 and 100.
            SetState(3);
            Raise(200);
        }

        private void butStop_Click(object sender, EventArgs e)
        {
            SetState(2);
            Raise(100);
        }

        private void trackBarFrame_Scroll(object sender, EventArgs e)
        {
            // A slider at 7 raises 507.
            Raise(500u + (uint)trackBarFrame.Value);
        }
    }
}
