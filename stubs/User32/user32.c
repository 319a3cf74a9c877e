/* Stand-in for the Windows User32.dll calls of SingleInstance/Program.cs, for running under Mono.
   There are no Windows windows here: FindWindow finds none, the other calls do nothing. */
#include <stdint.h>
void *FindWindow(const void *className, const void *windowName) { return 0; }
int ShowWindowAsync(void *hWnd, int cmdShow) { return 0; }
int SetForegroundWindow(void *hWnd) { return 0; }
void SwitchToThisWindow(void *hWnd, int altTab) { }
