/*
 * A small status control that pairs a lamp panel with a continuous progress bar, used to show how
 * far a group has advanced through its green time. Every public setter sends its change through
 * naTela, so the control can be driven from any thread. Sema also records the colour and group
 * flag in public fields and, when gfControle is set, lights the same colour on that UGFocal with
 * no countdown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GrupoFocal
{
    // Barra de tempo de um grupo num estágio (verde mínimo) com a lâmpada do grupo.
    public class UEstagiosMin : UserControl
    {
        public enum StructSema { sVermelho, sAmarelo, sVerde }

        public StructSema struStatus = StructSema.sVermelho;
        public bool bGrupoV = false;
        /// <summary>
        /// Optional linked signal head; when it is null, Sema recolours only the local lamp.
        /// </summary>
        public UGFocal gfControle;

        private ProgressBar pgbVd;
        private Panel pnLamp;

        public UEstagiosMin()
        {
            pnLamp = new Panel();
            pnLamp.Size = new Size(14, 14);
            pnLamp.Location = new Point(2, 2);
            pnLamp.BackColor = Color.Red;
            pgbVd = new ProgressBar();
            pgbVd.Location = new Point(18, 2);
            pgbVd.Size = new Size(100, 14);
            pgbVd.Style = ProgressBarStyle.Continuous;
            Controls.Add(pnLamp);
            Controls.Add(pgbVd);
            Size = new Size(120, 18);
        }

        /// <summary>
        /// Runs acao on the control's UI thread. From another thread, Invoke blocks the caller
        /// until the change is applied; on the UI thread it runs inline.
        /// </summary>
        private void naTela(Action acao)
        {
            if (InvokeRequired) Invoke(acao);
            else acao();
        }

        public void fullVd()
        {
            naTela(() => pgbVd.Value = pgbVd.Maximum);
        }

        public void corVd(Color cor)
        {
            naTela(() => pgbVd.ForeColor = cor);
        }

        public void clear()
        {
            naTela(() => pgbVd.Value = 0);
        }

        public void MaxVd(int iMax)
        {
            // The bar restarts empty for each new range. A zero or negative iMax becomes 1, so
            // MaxVd(0) gives a range of 0..1 rather than an empty bar.
            naTela(() => { pgbVd.Value = 0; pgbVd.Maximum = Math.Max(iMax, 1); });
        }

        public void valVd(int iVal)
        {
            // Clamps to 0..Maximum so that setting Value never throws. With Maximum 30, valVd(45)
            // shows 30 and valVd(-2) shows 0.
            naTela(() => pgbVd.Value = Math.Max(0, Math.Min(iVal, pgbVd.Maximum)));
        }

        public void Sema(StructSema sema, bool bGrupo)
        {
            struStatus = sema;
            bGrupoV = bGrupo;
            naTela(() =>
            {
                pnLamp.BackColor = sema == StructSema.sVerde ? Color.Green : sema == StructSema.sAmarelo ? Color.Yellow : Color.Red;
                if (gfControle != null)
                    gfControle.LED(sema == StructSema.sVerde ? UGFocal.StructLed.LedVerde : sema == StructSema.sAmarelo ? UGFocal.StructLed.LedAmarelo : UGFocal.StructLed.LedVermelho, 0);
            });
        }
    }
}
