/*
 * Turns a SecureString into a plain string through a temporary unmanaged copy.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace SELRIREN.CRETA.Security.Utils
{
    public static class SecurityStringHandler
    {
        public static string SecureStringToString(SecureString value)
        {
            IntPtr text = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                return Marshal.PtrToStringUni(text);
            }
            finally
            {
                // Zeroed and freed in finally, so the unmanaged copy never outlives the call.
                Marshal.ZeroFreeGlobalAllocUnicode(text);
            }
        }
    }
}
