/*
 * A custom-drawn traffic signal head with three stacked circles (red, amber, green from top to
 * bottom) and an optional seconds count beneath them. LED stores the requested colour and seconds
 * and reduces the eleven StructLed values to a three-character status string. In that string the
 * rightmost digit is red and the leftmost is green. LED then queues a repaint on the UI thread.
 * OnPaint reads the string back to decide which circles to light. It draws amber hatched instead
 * of solid for AmareloTracejado2, or whenever bAMPiscante is set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GrupoFocal
{
    // Grupo focal (cabeça semafórica) de um anel: vermelho, amarelo e verde, com a contagem em segundos.
    // O motor (ClsRotinaSemaV02) acende as cores por LED(cor, segundos) e lê a cor acesa em sStatus.
    public class UGFocal : UserControl
    {
        public enum StructLed
        {
            des, verm, amar, ver, VermelhoSolido, AmareloSolido, AmareloTracejado2,
            LedNenhum, LedVermelho, LedAmarelo, LedVerde
        }

        public string sStatus = "000";      // "001" vermelho, "010" amarelo, "100" verde, "000" apagado
        public string sIDGrupo = "";
        public bool bGrupoF = false;        // grupo veicular
        public bool bDomPiscante = false;
        public int iVDSeguranca = 0;
        public bool bAtivo = false;
        public bool bModoPiscanteFalha = false;
        public bool bAMPiscante = false;
        public int iAmareloApagado = 0;
        public int iAmareloLigado = 0;
        public int iVermApagado = 0;
        public int iVermLigado = 0;
        public int iSegundoVM = -1;
        public int iTempoVM = -1;
        public int iTempoVMOld = -1;

        /// <summary>
        /// The last colour passed to LED. OnPaint needs it to tell hatched amber from solid amber,
        /// because both produce status "010".
        /// </summary>
        private StructLed cor = StructLed.des;
        private int iSegundos = 0;

        public UGFocal()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
            Size = new Size(34, 104);
        }

        public void LED(StructLed cor, int segundos)
        {
            this.cor = cor;
            iSegundos = segundos;
            // des, LedNenhum and any other value fall to default, which switches every light off.
            switch (cor)
            {
                case StructLed.verm:
                case StructLed.VermelhoSolido:
                case StructLed.LedVermelho:
                    sStatus = "001";
                    break;
                case StructLed.amar:
                case StructLed.AmareloSolido:
                case StructLed.AmareloTracejado2:
                case StructLed.LedAmarelo:
                    sStatus = "010";
                    break;
                case StructLed.ver:
                case StructLed.LedVerde:
                    sStatus = "100";
                    break;
                default:
                    sStatus = "000";
                    break;
            }
            // O motor chama de sua própria thread.
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)Invalidate);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The lamp diameter is the width minus a 4-pixel margin on each side. At the default
            // width of 34 this is 26, so the lamps start at y 4, 32 and 60, and the count area
            // begins at 88.
            int d = Width - 8;
            Color[] acesa = { Color.Red, Color.Gold, Color.LimeGreen };
            for (int i = 0; i < 3; i++)
            {
                Rectangle r = new Rectangle(4, 4 + i * (d + 2), d, d);
                // The status is read right to left. Red (i=0) tests the last character, amber
                // (i=1) the middle one, and green (i=2) the first, so "010" lights only amber.
                bool bAcesa = sStatus[2 - i] == '1';
                if (!bAcesa)
                    using (Brush b = new SolidBrush(Color.FromArgb(50, 50, 50))) g.FillEllipse(b, r);
                else if (i == 1 && (cor == StructLed.AmareloTracejado2 || bAMPiscante))
                    using (Brush b = new HatchBrush(HatchStyle.WideDownwardDiagonal, Color.Gold, Color.FromArgb(50, 50, 50))) g.FillEllipse(b, r);
                else
                    using (Brush b = new SolidBrush(acesa[i])) g.FillEllipse(b, r);
            }
            // Zero or negative seconds leave the count blank. The text fills the strip below the
            // third lamp, which is 16 pixels high at the default size.
            if (iSegundos > 0)
                TextRenderer.DrawText(g, iSegundos.ToString(), Font, new Rectangle(0, 4 + 3 * (d + 2), Width, Height - 4 - 3 * (d + 2)), Color.White);
        }
    }
}
