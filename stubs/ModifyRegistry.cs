// Stand-in for the outside helper Utility.ModifyRegistry (registry access, not served by any
// package registry). Only the members the program calls; values live under
// HKEY_CURRENT_USER\Software\ProgramadorBBB, which Mono keeps in ~/.mono/registry on Linux.
using Microsoft.Win32;

namespace Utility.ModifyRegistry
{
    public class ModifyRegistry
    {
        private const string sSubChave = "Software\\ProgramadorBBB";

        public string LerValor(string sChave, string sPadrao)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(sSubChave))
                return rk.GetValue(sChave, sPadrao).ToString();
        }

        public void GravarValor(string sChave, string sValor)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(sSubChave))
                rk.SetValue(sChave, sValor);
        }
    }
}
