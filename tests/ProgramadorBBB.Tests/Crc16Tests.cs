/*
 * Checks Crc16Ccitt with the NonZero1 start value against a known check value. It also checks that
 * a packet built the way the forms build it passes ValidaPacote unchanged, and that changing one
 * character of the payload makes it fail. Pacote is reused by the command tests.
 */
using System.Text;
using Xunit;

namespace ProgramadorBBB.Tests
{
    public class Crc16Tests
    {
        // Monta o pacote como os forms (enviaSK): "$" + payload + CRC (byte [1] e depois [0]) + "#$".
        internal static string Pacote(Crc16Ccitt crc, string sDados)
        {
            byte[] b = crc.ComputeChecksumBytes(Encoding.ASCII.GetBytes(sDados));
            return "$" + sDados + crc.ByteArrayToString(new[] { b[1] }) + crc.ByteArrayToString(new[] { b[0] }) + "#$";
        }

        [Fact]
        public void PacoteDoFormPassaEAlteradoFalha()
        {
            var crc = new Crc16Ccitt(InitialCrcValue.NonZero1);
            byte[] c = crc.ComputeChecksumBytes(Encoding.ASCII.GetBytes("123456789"));
            Assert.Equal(0x29B1, c[0] | c[1] << 8); // CRC-16/CCITT-FALSE check value

            // The CR, LF and NUL trailer is appended, and validation must leave the whole string
            // as it was.
            string sMsg = Pacote(crc, "#0002#CTRL1#A1#13/12/2026 10:00:00#") + "\r\n\0";
            string sOriginal = sMsg;
            Assert.True(crc.ValidaPacote(ref sMsg));
            Assert.Equal(sOriginal, sMsg);
            string[] campos = sMsg.Replace("\r", "").Replace("\n", "").Replace("$", "").Replace("\0", "").Split('#');
            // After stripping, the split ends with the date, the checksum text and the empty
            // string after the last '#'. The date is therefore at Length - 3.
            Assert.Equal("13/12/2026 10:00:00", campos[campos.Length - 3]);

            // Changing one name changes the checksum of the payload, and the stored checksum no
            // longer matches.
            string sAlterado = sOriginal.Replace("CTRL1", "CTRL2");
            Assert.False(crc.ValidaPacote(ref sAlterado));
        }
    }
}
