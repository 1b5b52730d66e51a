/*
 * Reports the app version as a Version and the OS version as text.
 */
using System;

namespace ReDraw.Shared.Services
{
    public interface IVersionService
    {
        Version GetAppVersion();
        string GetOSVersion();
    }
}
