/*
 * Starts the Windows Forms app by building the main window from the command-line arguments, then
 * runs it only if no other instance is running or the app type is OpenData; otherwise it shows a
 * warning.
 */
using System;
using System.Windows.Forms;
using IntelligentPlanning;

internal static class Launcher
{
    public static Form MainForm;
    [STAThread]
    private static void Main(string[] args)
    {
        try
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The window is built before the instance check, so its constructor runs even when the
            // run is refused.
            MainForm = new AutoBetsWindow(args);
            if (HelperUtils.IsAnotherInstanceRunning() && AppState.AppType != ConfigurationStatus.AppType.OpenData)
                HelperUtils.ShowMessage("同目录下程序禁止多开，想多开请复制目录！", true, MessageBoxIcon.Asterisk, "");
            else
                Application.Run(MainForm);
        }
        catch (Exception e)
        {
            // Any startup or run exception is only written to the console before Main returns.
            Console.WriteLine(e.ToString());
        }
    }
}
