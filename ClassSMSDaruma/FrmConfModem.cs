using System;
using System.Windows.Forms;
using Utility.ModifyRegistry;

namespace ClassSMSDaruma
{
    public partial class FrmConfModem : Form
    {
        public ModifyRegistry Registry;
        public bool configuracaoOK = false;

        public FrmConfModem()
        {
            InitializeComponent();
        }

        private void FrmConfModem_Load(object sender, EventArgs e)
        {
            configuracaoOK = false;
            cbPorta.Text = Registry.LerValor("PortaModem", "COM1");
            cbBaud.Text = Registry.LerValor("PortaBaud", "9600");
            cbBandeja.Text = Registry.LerValor("BandejaSIM", "SIM1");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cbPorta.Text.Trim() == "" || cbBaud.Text.Trim() == "" || cbBandeja.Text.Trim() == "")
            {
                MessageBox.Show("Preencha Porta, Velocidade e Bandeja SIM!");
                return;
            }
            Registry.GravarValor("PortaModem", cbPorta.Text.Trim());
            Registry.GravarValor("PortaBaud", cbBaud.Text.Trim());
            Registry.GravarValor("BandejaSIM", cbBandeja.Text.Trim());
            Registry.GravarValor("ModemOK", "True");
            configuracaoOK = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            configuracaoOK = false;
            Close();
        }
    }
}
