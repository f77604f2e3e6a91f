using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NZSDK_CSharpSample.Tests
{
    /// <summary>
    /// Runs a test on a UI thread of its own against the main form, as Program starts it, with the
    /// stand-in NZSDK.dll beside it; buttons are clicked through their own event wiring.
    /// </summary>
    static class Ui
    {
        public static void Run(Action<MainForm> test)
        {
            ExceptionDispatchInfo failure = null;
            var thread = new Thread(() =>
            {
                var form = new MainForm();
                try
                {
                    form.Show();
                    Until(() => false, 100);
                    test(form);
                }
                catch (Exception e)
                {
                    failure = ExceptionDispatchInfo.Capture(e);
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(60000), "the UI thread hung");
            failure?.Throw();
        }

        /// <summary>
        /// Pumps the UI thread until the condition holds or the time is up; says whether it held.
        /// </summary>
        public static bool Until(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First(c => c is T);
        }

        public static void Click(Control control) { Raise(control, "OnClick", EventArgs.Empty); }
        public static void MouseDown(Control control) { Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }
        public static void MouseUp(Control control) { Raise(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }

        static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>
        /// Fills in the connection fields, on port 8000 for every kind, and clicks Connect.
        /// </summary>
        public static void Connect(MainForm form, NZSDK.SDKKinds kind, string address = "localhost")
        {
            Get<ComboBox>(form, "cboSdkKind").SelectedItem = kind;
            Get<TextBox>(form, "txtAddress").Text = address;
            Get<TextBox>(form, "txtPort").Text = "8000";
            Get<TextBox>(form, "txtLoginId").Text = "admin";
            Click(Get<Button>(form, "butConnect"));
        }

        /// <summary>
        /// Brings the page's tab to the front, as a user does before using it.
        /// </summary>
        public static T Page<T>(MainForm form) where T : Control
        {
            var page = form.Controls.Find(typeof(T) == typeof(PageNZSdkLive) ? "pageNZSdkLive1" : "pageNZSdkPlayback1", true).OfType<T>().First();
            ((TabControl)page.Parent.Parent).SelectedTab = (TabPage)page.Parent;
            Until(() => false, 100);
            return page;
        }

        /// <summary>
        /// Clicks a button that shows a message box, closes the box and gives its caption, or null
        /// when none was shown.
        /// </summary>
        public static string ClickThroughMessage(Form form, Button button)
        {
            string caption = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                    {
                        caption = dialog.Text;
                        dialog.Close();
                    }
                };
                timer.Start();
                Click(button);
            }
            return caption;
        }
    }
}
