/*
 * Brings an existing window forward or starts the application with a splash screen.
 * StartApplication looks for a top-level window by a looked-up title, and if it finds one it only
 * activates that window and returns. Otherwise it enables visual styles, runs CheckAndSetFont and
 * LocalManage.loadCfg, and then runs MainFrm and SplashForm through a SplashApplicationContext.
 * FindRunningInstance and ActivateWindow give a process-based route: find another process with the
 * same name and a matching module path, then show its main window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics;
using StringTable;
using LorlaLix;
using YouData;
namespace SingleInstance
{
	internal static class ViewBootstrapper
	{
		public const int Zero = 0;
		public const int One = 1;
		public const int OneAlt = 1;
		public const int Two = 2;
		public const int Three = 3;
		public const int ThreeAlt = 3;
		public const int Four = 4;
		public const int Five = 5;
		public const int Six = 6;
		public const int Seven = 7;
		public const int Eight = 8;
		public const int Nine = 9;
		public const int Ten = 10;
		public const int Eleven = 11;
		public const int ElevenAlt = 11;
		[DllImport("User32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

		[DllImport("User32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("User32.dll")]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("User32.dll", SetLastError = true)]
		private static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void StartApplication()
		{
			// FindWindow with a null class name matches a window of any class. A non-zero handle
			// means a window with this title already exists, so this launch does not create a
			// second UI.
			IntPtr hWnd = ViewBootstrapper.FindWindow(null, StringLookup.tSxjC1GFU1(4460));
			if (hWnd != IntPtr.Zero)
			{
				// 5 is the Win32 SW_SHOW command. The window is shown, switched to as Alt+Tab
				// would do, and then asked to take the foreground.
				ViewBootstrapper.ShowWindowAsync(hWnd, 5);
				ViewBootstrapper.SwitchToThisWindow(hWnd, true);
				ViewBootstrapper.SetForegroundWindow(hWnd);
			}
			else
			{
				// Fonts and configuration are set here, before MainFrm and SplashForm are
				// constructed.
				Application.EnableVisualStyles();
				Application.DoEvents();
				ViewBootstrapper.CheckAndSetFont();
				LocalManage.loadCfg();
				MainFrm mainFrm = new MainFrm();
				SplashForm splashForm = new SplashForm();
				SplashApplicationContext applicationContext = new SplashApplicationContext(mainFrm, splashForm, 0);
				// This call blocks until the application context ends its message loop.
				Application.Run(applicationContext);
			}
		}

		private static void CheckAndSetFont()
		{
			List<System.Drawing.FontFamily> list = new System.Collections.Generic.List<System.Drawing.FontFamily>(System.Drawing.FontFamily.Families);
			// FeatureFlag is true only when a font family named Utils.FontFamilyName is installed.
			Utils.FeatureFlag = (list.FindIndex((System.Drawing.FontFamily f) => f.Name == Utils.FontFamilyName) >= 0);
			// When no installed family matches StoredText, StoredText is replaced with a looked-up
			// fallback name.
			if (list.FindIndex((System.Drawing.FontFamily f) => f.Name == Utils.StoredText) < 0)
			{
				Utils.StoredText = StringLookup.tSxjC1GFU1(4468);
			}
		}

		public static System.Diagnostics.Process FindRunningInstance()
		{
			System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
			System.Diagnostics.Process[] processesByName = System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName);
			foreach (System.Diagnostics.Process process in processesByName)
			{
				// A match needs a different process id and a module path equal to this assembly's
				// location after the string replacement. The first match is returned, or null when
				// none matches.
				if (process.Id != currentProcess.Id && Assembly.GetExecutingAssembly().Location.Replace(StringLookup.tSxjC1GFU1(4476), StringLookup.tSxjC1GFU1(4482)) == process.MainModule.FileName)
				{
					return process;
				}
			}
			return null;
		}

		public static void ActivateWindow(System.Diagnostics.Process instance)
		{
			// The process's MainWindowHandle is shown with SW_SHOW and then asked to take the
			// foreground.
			ViewBootstrapper.ShowWindowAsync(instance.MainWindowHandle, 5);
			ViewBootstrapper.SetForegroundWindow(instance.MainWindowHandle);
		}
	}
}
