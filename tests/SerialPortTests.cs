/*
 * Checks the serial path end to end. button1 opens the port named by comboBox2, and bytes written
 * at the scale's end arrive in ScaleSerial.Data. Turning on radioButton1 then makes the program
 * send P after a quiet spell and empty the buffer.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SmartDataManager.Tests
{
    /// <summary>
    /// The port that button1 opens is a pseudo-terminal linked as COM91 in the working folder,
    /// where Mono opens "COM" + number; the test holds the scale's end. Mono needs the stand-in
    /// library libpty_ioctl.so preloaded for it (test.sh does that).
    /// </summary>
    public class SerialPortTests
    {
        [DllImport("libc")] static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termios, IntPtr winsize);
        [DllImport("libc")] static extern IntPtr ttyname(int fd);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern int close(int fd);

        [Fact]
        public void OpenedPortFeedsTheDataAndAutoModeAsksAgainAfterSilence()
        {
            int master, slave;
            // openpty returns 0 and gives the scale's end as master and the program's end as
            // slave.
            Assert.Equal(0, openpty(out master, out slave, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero));
            // symlink fails on a name that already exists, so a link left by an earlier run is
            // removed first.
            File.Delete("COM91");
            symlink(Marshal.PtrToStringAnsi(ttyname(slave)), "COM91");
            Form1 form = new Form1();
            try
            {
                ScaleSerial.Data = "";
                // The combo holds just the port number.
                Reach.Control<ComboBox>(form, "comboBox2").Text = "91";
                Reach.Call(form, "button1_Click", null, EventArgs.Empty);

                byte[] report = Encoding.ASCII.GetBytes("MODEL  MBF-6010\r\n");
                write(master, report, (IntPtr)report.Length);
                // The buffer's content is passed as the failure message.
                Assert.True(Reach.Until(() => ScaleSerial.Data == "MODEL  MBF-6010\r\n"), ScaleSerial.Data);

                Reach.Control<RadioButton>(form, "radioButton1").Checked = true;
                byte[] request = new byte[16];
                int count = 0;
                // read blocks until the program writes, so it runs on its own thread, and Join
                // gives up after 3 seconds.
                Thread reading = new Thread(() => count = (int)read(master, request, (IntPtr)request.Length)) { IsBackground = true };
                reading.Start();
                Assert.True(reading.Join(3000));
                Assert.Equal("P", Encoding.ASCII.GetString(request, 0, count));
                Assert.Equal("", ScaleSerial.Data);
            }
            finally
            {
                ((SerialPort)Reach.Field(form, "ScaleSerialPort")).Close();
                // The port is closed before its link and both descriptors are removed.
                File.Delete("COM91");
                close(master);
                close(slave);
            }
        }
    }
}
