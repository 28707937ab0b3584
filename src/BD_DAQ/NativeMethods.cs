/*
 * Declares four kernel32 entry points for giving the process a console and reporting Win32 errors;
 * the class holds no logic, so callers choose when and in what order to call them.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BD_DAQ
{
    /// <summary>
    /// The kernel32 functions that give the program a console (Windows only).
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// SetLastError = true lets Marshal.GetLastWin32Error read this call's failure code after
        /// it returns false.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool AttachConsole(uint spezProcessId);

        [DllImport("kernel32.dll")]
        internal static extern uint GetLastError();

        /// <summary>
        /// CharSet.Unicode binds to FormatMessageW, so spezBuffer receives UTF-16 text and spezSize
        /// counts characters.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        internal static extern uint FormatMessage(uint spezFlags, IntPtr spezSource, uint spezMessageId, uint spezLanguageId, StringBuilder spezBuffer, uint spezSize, IntPtr spezArguments);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool AllocConsole();
    }
}
