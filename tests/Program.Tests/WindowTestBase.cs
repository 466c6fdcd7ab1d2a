using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IntelligentPlanning;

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

        protected static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary> Selects the row and raises the grid's cell click, as a click on it does. </summary>
        protected static void ClickRow(DataGridView grid, int row)
        {
            HelperUtils.smethod_400(grid, row);
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }
    }
}
