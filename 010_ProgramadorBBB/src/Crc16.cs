namespace ProgramadorBBB
{
    public enum InitialCrcValue { Zeros = 0x0000, NonZero1 = 0xffff, NonZero2 = 0x1021 }
    /// <summary>
    /// Reflected polynomials for the table-driven CRC algorithm, shifting right.
    /// </summary>
    public enum Crc16Mode : ushort { Standard = 0xA001, CcittKermit = 0x8408 };
}
