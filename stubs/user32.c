/*
 * Stand-in for the Windows API calls that QuadeTra makes, for Mono on Linux. Built with gcc as
 * libuser32.so: Mono finds it for user32.dll on LD_LIBRARY_PATH, and for Kernel32.dll, which Mono
 * looks up in its own process, through LD_PRELOAD. Nothing here sends WM_DEVICECHANGE.
 */

/* Accepts every registration: the returned handle is the window that asked. */
void *RegisterDeviceNotification(void *recipient, void *notificationFilter, int flags)
{
    return recipient;
}

/* Returns the language it was given, as Windows does when it can use it. */
unsigned short SetThreadUILanguage(unsigned short langId)
{
    return langId;
}
