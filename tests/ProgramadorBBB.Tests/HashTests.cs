/*
 * Checks that ClsHashMd5F40.clsHasjMd5 hashes the ASCII bytes of "abc" to its well-known MD5
 * digest, compared as uppercase hex.
 */
using System;
using System.Text;
using Xunit;

namespace ProgramadorBBB.Tests
{
    public class HashTests
    {
        [Fact]
        public void Md5DoTexto()
        {
            byte[] h = ClsHashMd5F40.clsHasjMd5.ComputeHash(Encoding.ASCII.GetBytes("abc"));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", BitConverter.ToString(h).Replace("-", ""));
        }
    }
}
