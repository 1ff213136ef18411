using System;
using System.Text;

namespace ProgramadorBBB
{
    public enum InitialCrcValue { Zeros = 0x0000, NonZero1 = 0xffff, NonZero2 = 0x1021 }
    /// <summary>
    /// Reflected polynomials for the table-driven CRC algorithm, shifting right.
    /// </summary>
    public enum Crc16Mode : ushort { Standard = 0xA001, CcittKermit = 0x8408 };

    /// <summary>
    /// CRC-16/CCITT (polinômio 0x1021, sem reflexão) dos pacotes $#CODE#...#CRC#$ do controlador.
    /// </summary>
    public class Crc16Ccitt
    {
        const ushort poly = 0x1021;
        ushort[] table = new ushort[256];
        ushort initialValue = 0;

        public Crc16Ccitt(InitialCrcValue initialValue)
        {
            this.initialValue = (ushort)initialValue;
            for (int i = 0; i < table.Length; ++i)
            {
                ushort temp = 0;
                ushort a = (ushort)(i << 8);
                for (int j = 0; j < 8; ++j)
                {
                    if (((temp ^ a) & 0x8000) != 0)
                        temp = (ushort)((temp << 1) ^ poly);
                    else
                        temp <<= 1;
                    a <<= 1;
                }
                table[i] = temp;
            }
        }

        /// <summary>CRC em dois bytes: [0] = byte baixo, [1] = byte alto.</summary>
        public byte[] ComputeChecksumBytes(byte[] bytes)
        {
            ushort crc = this.initialValue;
            for (int i = 0; i < bytes.Length; ++i)
                crc = (ushort)((crc << 8) ^ table[((crc >> 8) ^ bytes[i]) & 0xff]);
            return BitConverter.GetBytes(crc);
        }

        public string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:X2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Confere o CRC do pacote "$#CODE#...#CRC#$": o CRC dos bytes do primeiro '#' até o '#'
        /// antes do campo CRC. Quebras de linha e NULs são ignorados; o pacote fica como chegou.
        /// </summary>
        public bool ValidaPacote(ref string sPacote)
        {
            if (sPacote == null) return false;
            string s = sPacote.Replace("\r", "").Replace("\n", "").Replace("\0", "").Trim('$');
            int iFim = s.LastIndexOf('#');
            int iCrc = iFim > 0 ? s.LastIndexOf('#', iFim - 1) : -1;
            int iIni = s.IndexOf('#');
            if (iCrc <= iIni || iFim - iCrc != 5) return false;
            byte[] crc = ComputeChecksumBytes(Encoding.ASCII.GetBytes(s.Substring(iIni, iCrc - iIni + 1)));
            string sCrc = ByteArrayToString(new byte[] { crc[1], crc[0] });
            return string.Equals(sCrc, s.Substring(iCrc + 1, 4), StringComparison.OrdinalIgnoreCase);
        }
    }
}
