using System.Drawing;
using System.Windows.Forms;

namespace RJCodeUI_M1.RJForms
{
    // Formulário filho do modelo: barra de título e área de cliente criadas antes do InitializeComponent do derivado.
    public class RJChildForm : Form
    {
        protected Panel pnlTitleBar;
        protected Panel pnlClientArea;

        public bool _DesktopPanelSize { get; set; }
        public Color BorderColor { get; set; }
        public int BorderSize { get; set; }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public RJChildForm()
        {
            pnlTitleBar = new Panel();
            pnlClientArea = new Panel();
            Controls.Add(pnlClientArea);
            Controls.Add(pnlTitleBar);
            KeyPreview = true;
        }
    }
}
