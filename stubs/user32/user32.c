/*
 * Stand-in for the two device-notification calls of Windows' user32.dll, for machines without
 * Windows. Built as libuser32.so beside the program. RegisterDeviceNotification hands out a
 * handle and UnregisterDeviceNotification takes it back; no WM_DEVICECHANGE is ever sent.
 */
#define EXPORT __attribute__((visibility("default")))

static long g_handles;

EXPORT void *RegisterDeviceNotification(void *recipient, void *filter, int flags)
{
    (void)recipient;
    (void)filter;
    (void)flags;
    return (void *)++g_handles;
}

EXPORT int UnregisterDeviceNotification(void *handle)
{
    return handle != 0;
}
