/*
 * Checks the hosting process at start-up and ends it or throws when a check fails. When enforce is
 * true, RequireFullTrust runs EnsureThirtyTwoBitHost. A SecurityException from that call becomes a
 * message box and exit in an interactive session, or an InvalidOperationException otherwise. jw is
 * then called only if nothing was thrown. EnsureThirtyTwoBitHost rejects 64-bit processes the same
 * way. It then passes the kernel32 handle and this assembly's module handle to jx, and exits with
 * code 1 when jx returns false. That work runs under a lock on typeof(object).
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

internal partial class HostGuard
{
    internal static Dictionary<string, int> CodeTableA;
    internal static Dictionary<string, int> CodeTableB;
    internal static Dictionary<string, int> CodeTableC;
    internal static Dictionary<string, int> CodeTableD;
    [MethodImpl(MethodImplOptions.NoInlining)] [DllImport("kernel32.dll", EntryPoint = "GetModuleHandle")] private static extern IntPtr GetModuleHandle(string moduleName);
    internal static void RequireFullTrust(bool strict, bool enforce)
    {
        if (enforce)
        {
            try
            {
                EnsureThirtyTwoBitHost(strict);
            }
            catch (System.Security.SecurityException ex) 
            {
                string msg = string.Format("The assembly '{0}' requires Full Trust to run properly. Please contact the publisher for instructions on how to enable Full Trust.", System.Reflection.Assembly.GetExecutingAssembly());
                if (Environment.UserInteractive)
                {
                    MessageBox.Show(null, msg, "Full Trust Required", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Exit ends the process here, so the throw below is reached only when no user
                    // can see a dialog, such as in a service.
                    Environment.Exit(1);
                }
                throw new InvalidOperationException(msg, ex);
            }
        }
        jw();
    }
    
    internal static void EnsureThirtyTwoBitHost(bool strict)
    {
        IntPtr kernelHandle = GetModuleHandle("kernel32.dll");
        Monitor.Enter(typeof(object));
        try
        {
            // IntPtr.Size is 8 only in a 64-bit process, so this tests the running process rather
            // than the operating system.
            if ((IntPtr.Size == 8))
            {
                if (Environment.UserInteractive)
                {
                    MessageBox.Show(null, "This software was designed for use with 32-bit versions of Windows. Please contact the publisher for a compatible version.", "64-bit Hosts Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Environment.Exit(1);
                }
                throw new InvalidOperationException("This software was designed for use with 32-bit versions of Windows. Please contact the publisher for a compatible version.");
            }
            // Both ToInt32 calls depend on the 64-bit check above, since ToInt32 throws
            // OverflowException for a handle that does not fit in 32 bits.
            if (!jx(kernelHandle.ToInt32(), Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule).ToInt32()))
            {
                Environment.Exit(1);
            }
        }
        finally 
        {
            // Releasing the lock in finally keeps it from staying held when an exception leaves
            // the try block.
            Monitor.Exit(typeof(object));
        }
    }
}
