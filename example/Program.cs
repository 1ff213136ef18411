using System;
using System.Text;

namespace Exemplo
{
    /// <summary>
    /// Exemplo das partes de biblioteca (001, 003, 005, 006, 007, 008): cada uma é chamada como o seu chamador faria.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // 001 e 008
            string sTexto = args.Length > 0 ? args[0] : "ProgramadorBBB";
            byte[] hash = ClsHashMd5F40.clsHasjMd5.ComputeHash(Encoding.ASCII.GetBytes(sTexto));
            Console.WriteLine("MD5(\"" + sTexto + "\") = " + BitConverter.ToString(hash).Replace("-", ""));
            Console.WriteLine("VendorCode = " + HL.VendorCode.Code);
        }
    }
}
