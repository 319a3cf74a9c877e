/*
 * Runs on a single-threaded apartment thread, as Windows Forms needs, and hands all startup to the
 * bootstrapper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

class AppLauncher
{
    /// <summary>
    /// 应用程序的主入口点。
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [STAThread]
    static void Main()
    {        
        SingleInstance.ViewBootstrapper.StartApplication();
    }
}
