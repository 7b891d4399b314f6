/*
 * Uses a named kernel mutex as a single-instance marker: if no mutex of that name can be opened,
 * one is created and the caller is told it is first.
 */
using System;
using System.Runtime.InteropServices;

namespace Renbevia
{
    public static class Instance
    {
        [DllImport("Kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr OpenMutex(UInt32 dwDesiredAccess, int bInheritHandle, String lpName);

        [DllImport("Kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, int bInitialOwner, String lpName);

        public static bool IsFirst(string appId)
        {
            string SYNCHRONIZE = "1048576";
            string SEMAPHORE_ALL_ACCESS = "2031617";
            if (OpenMutex(Convert.ToUInt32(SYNCHRONIZE) | Convert.ToUInt32(SEMAPHORE_ALL_ACCESS), 0, appId) == IntPtr.Zero)
            {
                // The handle is neither stored nor closed, so the mutex lasts until this process
                // exits.
                CreateMutex(IntPtr.Zero, 0, appId);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
