using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassRotinaSema;
using GrupoFocal;

namespace EmuladoBBB47
{
    // Emulador dos planos: roda o motor ClsRotinaSemaV02 de cada anel sobre os XML exportados
    // (.\Xml\<controlador>\PPSel...PG.xml) e mostra os grupos focais e os eventos do motor.
    public partial class FrmEmuladorNT : Form
    {
        public string sNomeControlador = "";
        public bool bSimulacaoXml = false;
        public ClassDados.ClasseDml cmdBd;

        /// <summary>
        /// The arrays have five slots so that ring numbers 1 to 4 index them directly. Slot 0 is
        /// never used.
        /// </summary>
        private ClsRotinaSemaV02[] cmdAnel = new ClsRotinaSemaV02[5];
        private Label[] lblAnel = new Label[5];
        private string[] sPlano = new string[5], sEstagio = new string[5], sCiclo = new string[5];
        private int[] iVerde = new int[5], iETV = new int[5];

        public FrmEmuladorNT()
        {
            InitializeComponent();
        }

        private void FrmEmuladorNT_Load(object sender, EventArgs e)
        {
            lblControlador.Text = "Controlador: " + sNomeControlador + (bSimulacaoXml ? "  (simulação XML)" : "");
        }

        private void btnIniciar_Click(object sender, EventArgs e)
        {
            pnlAneis.Controls.Clear();
            ClsRotinaSemaV02 c1 = new ClsRotinaSemaV02(1), c2 = null, c3 = null, c4 = null;
            c1.sNomeControlador = sNomeControlador;
            c1.OnErro += Motor_OnErro;
            // This first load only tells whether the programming files are present. The rings are
            // then read from c1's bdsGrupos.
            if (!c1.carregaBDS2(ref c2, ref c3, ref c4))
            {
                addEvento(0, "Erro: arquivo de programação faltando em .\\Xml\\" + sNomeControlador + "\\ (exporte a programação do controlador)");
                c1.Dispose();
                return;
            }

            // Anéis da programação (AN01..AN04), um motor por anel.
            List<int> aAneis = new List<int>();
            foreach (DataRowView r in c1.bdsGrupos.List)
            {
                // Characters 2 and 3 of IDAnel give the ring number, so "AN03" gives 3. An IDAnel
                // shorter than four characters throws here.
                int n = Convert.ToInt16(r["IDAnel"].ToString().Substring(2, 2));
                // Rings outside 1 to 4 are ignored, and a ring listed by several groups is added
                // once.
                if (n >= 1 && n <= 4 && !aAneis.Contains(n)) aAneis.Add(n);
            }
            aAneis.Sort();
            // Ring 1 always reuses c1. New motors are created only for rings above 1.
            cmdAnel[1] = c1;
            foreach (int n in aAneis)
            {
                if (n > 1)
                {
                    cmdAnel[n] = new ClsRotinaSemaV02(n);
                    cmdAnel[n].sNomeControlador = sNomeControlador;
                    cmdAnel[n].OnErro += Motor_OnErro;
                }
            }
            // The load runs again now that the extra motors exist. A ring that is absent from the
            // programming keeps a null slot.
            c1.carregaBDS2(ref cmdAnel[2], ref cmdAnel[3], ref cmdAnel[4]);

            foreach (int n in aAneis)
            {
                ClsRotinaSemaV02 m = cmdAnel[n];
                Panel pnl = new Panel();
                pnl.BorderStyle = BorderStyle.FixedSingle;
                lblAnel[n] = new Label();
                lblAnel[n].Dock = DockStyle.Top;
                lblAnel[n].Height = 20;
                lblAnel[n].Text = "Anel " + n;
                pnl.Controls.Add(lblAnel[n]);
                int x = 6;
                // The filter limits the list to this ring's groups. It is reset to null after the
                // loop so that the motor later sees every group.
                m.bdsGrupos.Filter = "IDAnel = 'AN0" + n + "'";
                foreach (DataRowView r in m.bdsGrupos.List)
                {
                    string sGrupo = r["IDComponente"].ToString();
                    UGFocal gf = new UGFocal();
                    // Characters 2 and 3 of IDComponente name the control, so "GF05" gives
                    // "ugG05". A shorter ID throws.
                    gf.Name = "ugG" + sGrupo.Substring(2, 2);
                    gf.sIDGrupo = sGrupo;
                    gf.Location = new Point(x, 24);
                    Label lbl = new Label();
                    lbl.Text = sGrupo;
                    lbl.AutoSize = true;
                    lbl.Location = new Point(x, 24 + gf.Height + 2);
                    pnl.Controls.Add(gf);
                    pnl.Controls.Add(lbl);
                    m.myGrupos.Add(gf);
                    x += gf.Width + 10;
                }
                m.bdsGrupos.Filter = null;
                // The height adds 24 for the title, 104 for a UGFocal and 22 for the label below
                // it. The width is never less than 420.
                pnl.Size = new Size(Math.Max(x, 420), 24 + 104 + 22);
                pnlAneis.Controls.Add(pnl);

                m.myAnel = pnl;
                m.iAneis = aAneis.Count;
                m.iDiv = 1;
                m.bExibeGrupo = true;
                m.setObjetos(n);
                m.OnPlano += (s, a) => mostra(a, () => sPlano[a] = s);
                // The value 999 marks the start of the cycle and is shown as text instead of
                // seconds.
                m.OnCiclo += (t, a, h) => mostra(a, () => sCiclo[a] = t == 999 ? "início" : t.ToString() + " s");
                m.OnEstagio += (s, t, a, d1, d2) => mostra(a, () => sEstagio[a] = s + " (" + t + " s)");
                m.OnVerde += (t, a) => mostra(a, () => iVerde[a] = t);
                m.OnETV += (t, a) => mostra(a, () => iETV[a] = t);
                m.bLiberado = true;
                m.iniPrincipal(n);
            }
            addEvento(0, "Emulação iniciada: " + aAneis.Count + " anel(is)");
            btnIniciar.Enabled = false;
            btnParar.Enabled = true;
        }

        private void btnParar_Click(object sender, EventArgs e)
        {
            parar();
            addEvento(0, "Emulação parada");
            btnIniciar.Enabled = true;
            btnParar.Enabled = false;
        }

        private void FrmEmuladorNT_FormClosing(object sender, FormClosingEventArgs e)
        {
            parar();
        }

        private void parar()
        {
            for (int n = 1; n <= 4; n++)
            {
                // Each slot is set to null after Dispose, so a second call skips it. This happens
                // when FormClosing follows Parar.
                if (cmdAnel[n] == null) continue;
                cmdAnel[n].bSair = true;
                cmdAnel[n].Dispose();
                cmdAnel[n] = null;
            }
        }

        private void Motor_OnErro(string sErro, int iAnel)
        {
            // Messages that arrive after the form is disposed, or before its handle exists, are
            // dropped, because BeginInvoke needs a handle.
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)delegate { addEvento(iAnel, sErro); });
            else
                addEvento(iAnel, sErro);
        }

        // Os eventos chegam da thread do anel.
        private void mostra(int iAnel, Action acao)
        {
            // Ring numbers outside 1 to 4 are dropped because the state arrays cover only those
            // rings.
            if (IsDisposed || !IsHandleCreated || iAnel < 1 || iAnel > 4) return;
            // BeginInvoke does not wait, so the ring's thread is not blocked. The state change and
            // the label update both run on the UI thread.
            BeginInvoke((MethodInvoker)delegate
            {
                acao();
                if (lblAnel[iAnel] != null)
                    lblAnel[iAnel].Text = "Anel " + iAnel + "   Plano: " + sPlano[iAnel] + "   Ciclo: " + sCiclo[iAnel] + "   Estágio: " + sEstagio[iAnel] +
                                          "   Entreverde: " + iETV[iAnel] + "   Verde: " + iVerde[iAnel];
            });
        }

        private void addEvento(int iAnel, string sTexto)
        {
            // New events are inserted at the top, so the newest shows first.
            lbxEventos.Items.Insert(0, String.Format("{0:HH:mm:ss}", DateTime.Now) + (iAnel > 0 ? "  Anel " + iAnel + ": " : "  ") + sTexto);
        }
    }
}
