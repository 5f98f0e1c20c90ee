/* Stand-in for Windows' user32.dll: only the two calls that MainForm declares to drag its borderless
   window. Moving a window is the host's work, and nothing is moved here. Built as libuser32.so, which
   Mono loads from the folder of the installer's exe. */

int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hWnd, int Msg, int wParam, int lParam)
{
    return 0;
}
