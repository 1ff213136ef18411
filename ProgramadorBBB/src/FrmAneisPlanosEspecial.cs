namespace ProgramadorBBB
{
    /// <summary>
    /// Planos Especiais: the normal plans screen limited to the special plan ids.
    /// </summary>
    public partial class FrmAneisPlanosEspecial : FrmAneisPlanos
    {
        public FrmAneisPlanosEspecial()
        {
            InitializeComponent();
            bEspecial = true;
        }
    }
}
