using System.IO;
using System.Windows.Forms;
using Xunit;
using static LorlaLix.Tests.TestApp;

namespace LorlaLix.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheMainWindowWithTheEmptyShelfButton()
        {
            NewData();
            MainFrm shown = null;
            bool splash = false;
            // Counted only after the main window is visible, because the || skips the increment
            // while shown is null; the 100th such tick ends the loop.
            int ticks = 0;
            Timer timer = new Timer { Interval = 1 };
            // Runs on the UI thread between messages, so it sees every form that start-up opens;
            // the splash only has to be seen once, while the main window only counts once it is
            // visible.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is SplashForm) splash = true;
                    if (f is MainFrm && f.Visible) shown = (MainFrm)f;
                }
                // Quits once start-up is over: a quit posted during its DoEvents would be lost.
                if (shown == null || ++ticks < 100) return;
                timer.Stop();
                Application.ExitThread();
            };
            timer.Start();
            SingleInstance.ViewBootstrapper.StartApplication();
            Assert.True(splash);
            Assert.NotNull(shown);
            Assert.True(Get<Control>(shown, "skinButton9").Visible);
            // On an empty shelf the button shows and the book list stays hidden.
            Assert.False(Get<Control>(shown, "bookListUC1").Visible);
            // The splash must be closed by now, not merely hidden behind the main window.
            foreach (Form f in Application.OpenForms) Assert.IsNotType<SplashForm>(f);
        }

        [Fact]
        public void HelpOpensTheRunFolderWithTheProgramSelected()
        {
            NewData();
            MainFrm frm = NewMain();
            string exe = YouData.LocalManage.Path_base + "_LorlaLix.exe", said = exe + ".said", path = System.Environment.GetEnvironmentVariable("PATH");
            File.WriteAllText(exe, "");
            // An explorer.exe that writes down what it was asked to open.
            string explorer = Path.Combine(YouData.LocalManage.Path_base, "explorer.exe");
            File.WriteAllText(explorer, "#!/bin/sh\necho \"$*\" > '" + said + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + explorer).WaitForExit();
            System.Environment.SetEnvironmentVariable("PATH", YouData.LocalManage.Path_base + ":" + path);
            try
            {
                Call(frm, "skinLabel1_Click", null, System.EventArgs.Empty);
                // The script runs in its own process, so the file may exist before its text is
                // written; waiting for text avoids reading it empty.
                Until(() => File.Exists(said) && File.ReadAllText(said) != "");
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("PATH", path);
            }
            // Trim drops the newline that echo adds.
            Assert.Equal("/select," + exe, File.ReadAllText(said).Trim());
        }
    }
}
