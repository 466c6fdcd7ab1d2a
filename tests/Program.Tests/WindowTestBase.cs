using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IntelligentPlanning;
using Xunit;

namespace Program.Tests
{
    /// <summary> What the tests that drive the main window share. </summary>
    public abstract class WindowTestBase
    {
        protected AutoBetsWindow window;

        /// <summary> Window settings of the tests' own, cleared, so no earlier run's choices are restored. </summary>
        internal static void FreshSettings()
        {
            AppState.AppCnName = "ProgramTests";
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"software\GARVERIA\CXGGJ\DlgConfig\ProgramTests", false);
        }

        // Another test may already hold the port; its server answers the same way.
        protected static void Start(Action start)
        {
            try
            {
                start();
            }
            catch (HttpListenerException)
            {
            }
            catch (SocketException)
            {
            }
        }

        /// <summary> Opens the window as Launcher does, with a fresh draw thread as a new program has. </summary>
        protected void OpenWindow()
        {
            AppState.ThreadHolder.OpenDataFeed = new OpenDataFeed();
            window = new AutoBetsWindow(new string[0]);
            Launcher.MainForm = window;
            window.Show();
        }

        /// <summary> Closes the window as the user does, not to the tray. </summary>
        protected void CloseWindow()
        {
            Get<CheckBox>("Ckb_CloseMin").Checked = false;
            window.Close();
            window.Dispose();
        }

        protected T Get<T>(string name)
        {
            return (T)typeof(AutoBetsWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
        }

        protected object Call(string name, params object[] args)
        {
            return typeof(AutoBetsWindow).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, args);
        }

        protected static bool WaitFor(Func<bool> done, int milliseconds = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        protected void Handle(string name, params Action<Form>[] answers)
        {
            Answer(() => Call(name, null, EventArgs.Empty), answers);
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens gets the next answer, in order, and a dialog
        /// beyond them is cancelled and fails the test.
        /// </summary>
        protected void Answer(Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> seen = new HashSet<Form>();
            List<string> unexpected = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.Modal && form.Visible && seen.Add(form))
                        {
                            if (queue.Count == 0)
                            {
                                unexpected.Add(form.Text);
                            }
                            form.BeginInvoke(queue.Count > 0 ? queue.Dequeue() : Cancel, form);
                        }
                    }
                };
                timer.Start();
                action();
            }
            Assert.Empty(queue);
            Assert.Empty(unexpected);
        }

        protected static Action<Form> Input(string text)
        {
            return form =>
            {
                form.Controls.OfType<TextBox>().Single().Text = text;
                form.DialogResult = DialogResult.OK;
            };
        }

        protected static void Ok(Form form)
        {
            form.DialogResult = DialogResult.OK;
        }

        protected static void Cancel(Form form)
        {
            form.DialogResult = DialogResult.Cancel;
        }

        protected static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary> Selects the row and raises the grid's cell click, as a click on it does. </summary>
        protected static void ClickRow(DataGridView grid, int row)
        {
            HelperUtils.SelectGridRow(grid, row);
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }
    }
}
