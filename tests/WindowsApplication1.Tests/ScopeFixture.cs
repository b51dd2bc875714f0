using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using myknobctrl;

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// The program's main window on its own UI thread, as Main starts it, with the driver
    /// stand-in behind it. It is never closed: closing it ends the process.
    /// </summary>
    public sealed class ScopeFixture : IDisposable
    {
        public Form1 Form;

        public ScopeFixture()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                Form = new Form1();
                Form.Shown += delegate { shown.Set(); };
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            shown.WaitOne(60000);
            Thread.Sleep(3000);
        }

        /// <summary>
        /// Ends acquisition as unplugging the device does, so that no read runs while other tests
        /// use the buffer and no suspended thread is left behind.
        /// </summary>
        public void Dispose()
        {
            SendDeviceChange(MyDLLimport.DBT_DEVICEREMOVECOMPLETE);
        }

        /// <summary>
        /// Sends the window the WM_DEVICECHANGE that Windows sends when the oscilloscope is plugged
        /// in or out.
        /// </summary>
        public void SendDeviceChange(int e)
        {
            IntPtr broadcast = Marshal.AllocHGlobal(256);
            try
            {
                byte[] path = Encoding.Unicode.GetBytes("\\\\?\\USB#VID_8312&PID_8312#5&2C5E2BB3&0&1#{dc5d4e19-d8e4-4be9-9dcd-71a05d36facd}\0");
                Marshal.WriteInt32(broadcast, 0, 28 + path.Length);
                Marshal.WriteInt32(broadcast, 4, MyDLLimport.DBT_DEVTYP_DEVICEINTERFACE);
                Marshal.Copy(path, 0, broadcast + 28, path.Length);
                MethodInfo wndProc = typeof(Form1).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
                Ui(() =>
                {
                    Message m = Message.Create(Form.Handle, 0x0219, (IntPtr)e, broadcast);
                    wndProc.Invoke(Form, new object[] { m });
                });
            }
            finally
            {
                Marshal.FreeHGlobal(broadcast);
            }
        }

        public T Ui<T>(Func<T> f)
        {
            return (T)Form.Invoke(f);
        }

        public void Ui(Action a)
        {
            Form.Invoke(a);
        }

        public T Find<T>(string name) where T : Control
        {
            return Ui(() => (T)Form.Controls.Find(name, true)[0]);
        }

        /// <summary>
        /// Clicks a control; with wait false it does not wait for the click to be handled (for one
        /// that opens a modal box).
        /// </summary>
        public void Click(string name, bool wait = true)
        {
            Control control = Find<Control>(name);
            Action click = () => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            if (wait)
            {
                Ui(click);
            }
            else
            {
                Form.BeginInvoke(click);
            }
        }

        /// <summary>
        /// Moves a track bar as the user drags it.
        /// </summary>
        public void Scroll(string name, int value)
        {
            TrackBar bar = Find<TrackBar>(name);
            Ui(() =>
            {
                bar.Value = value;
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { EventArgs.Empty });
            });
        }

        /// <summary>
        /// Turns a knob with the mouse wheel until it stands at position.
        /// </summary>
        public void Turn(string knob, uint position, uint from)
        {
            LJTKNOB1 k = Find<LJTKNOB1>(knob);
            for (uint p = from; p != position; p = position > p ? p + 1 : p - 1)
            {
                int delta = position > p ? 120 : -120;
                Ui(() => typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(k, new object[] { new MouseEventArgs(MouseButtons.None, 0, 75, 75, delta) }));
            }
        }

        public void SetRunning(bool running)
        {
            if ((globleVariables.g_DAQstate == 0) != running)
            {
                Click("startbut");
            }
        }

        public static bool WaitFor(Func<bool> condition, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// A measurement of the list: row 0 channel A, row 1 channel B; column 1 max, 4 frequency.
        /// </summary>
        public string Measure(int row, int column)
        {
            return Ui(() => Form.m_MyDbufferedListView.Items[row].SubItems[column].Text);
        }
    }
}
