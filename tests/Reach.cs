using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// ScaleSerial, UserInfo and WiFi hold their state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartDataManager.Tests
{
    /// <summary>
    /// Reaches the forms' private members and controls, and waits for their loops.
    /// </summary>
    static class Reach
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Private).Invoke(target, args);
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, Private).GetValue(target);
        }

        public static T Control<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static string Text(Control form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        /// <summary>
        /// Runs one of Form1's endless loops on a background thread, as Form1_Load does.
        /// </summary>
        public static Thread Start(object target, string method)
        {
            Thread thread = new Thread(() =>
            {
                try { Call(target, method); }
                catch (TargetInvocationException) { }
            }) { IsBackground = true };
            thread.Start();
            return thread;
        }

        public static bool Until(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// The stand-ins' folder, stubs/ at the top of the checkout.
        /// </summary>
        public static string Stubs
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                    dir = dir.Parent;
                return Path.Combine(dir.FullName, "stubs");
            }
        }

        /// <summary>
        /// A sample report from stubs/ as the serial stand-in sends it: lines ended with CR LF,
        /// without its # header.
        /// </summary>
        public static string[] Sample(string name)
        {
            return File.ReadAllLines(Path.Combine(Stubs, name)).Where(l => !l.StartsWith("#")).ToArray();
        }

        public static string Lines(params string[] lines)
        {
            return string.Concat(lines.Select(l => l + "\r\n"));
        }
    }
}
