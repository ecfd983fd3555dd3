using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace BradaNex
{
    /// <summary>
    /// clsEncryption reads the stored mail password: base64 text of DPAPI-protected (current
    /// user) UTF-16 bytes.
    /// </summary>
    public class clsEncryption
    {
        /// <summary>
        /// Returns the decrypted text as a SecureString; text that doesn't decrypt gives an empty
        /// one.
        /// </summary>
        public static SecureString DecryptString(string encryptedData)
        {
            SecureString secure = new SecureString();
            try
            {
                byte[] decrypted = ProtectedData.Unprotect(Convert.FromBase64String(encryptedData), null, DataProtectionScope.CurrentUser);
                foreach (char c in Encoding.Unicode.GetString(decrypted))
                    secure.AppendChar(c);
            }
            catch (Exception)
            {
                secure.Clear();
            }
            secure.MakeReadOnly();
            return secure;
        }

        public static string ToInsecureString(SecureString input)
        {
            IntPtr ptr = Marshal.SecureStringToBSTR(input);
            try
            {
                return Marshal.PtrToStringBSTR(ptr);
            }
            finally
            {
                Marshal.ZeroFreeBSTR(ptr);
            }
        }
    }
}
