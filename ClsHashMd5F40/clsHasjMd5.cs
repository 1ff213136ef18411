/*
 * Returns the 16-byte MD5 digest of the given bytes, using a new provider per call.
 */
using System.Security.Cryptography;

namespace ClsHashMd5F40
{
    public class clsHasjMd5
    {

        public static byte[] ComputeHash(byte[] bDados)
        {
            MD5 md = new MD5CryptoServiceProvider();
            return md.ComputeHash(bDados);
        }
    }
}
