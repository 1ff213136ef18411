using UserSetasSemaforo;

namespace ProgramadorBBB
{
    partial class FrmEmuladorV2
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer
        
        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEmuladorV2));
            this.ugG11C = new UserSetaSema();
            this.ugG12C = new UserSetaSema();
            this.ugG12B = new UserSetaSema();
            this.ugG04C = new UserSetaSema();
            this.ugG03B = new UserSetaSema();
            this.ugG02B = new UserSetaSema();
            this.ugG01B = new UserSetaSema();
            this.ugG04B = new UserSetaSema();
            this.ugG12 = new UserSetaSema();
            this.ugG11 = new UserSetaSema();
            this.ugG10 = new UserSetaSema();
            this.ugG09 = new UserSetaSema();
            this.ugG08 = new UserSetaSema();
            this.ugG07 = new UserSetaSema();
            this.ugG06 = new UserSetaSema();
            this.ugG01 = new UserSetaSema();
            this.ugG02 = new UserSetaSema();
            this.ugG04 = new UserSetaSema();
            this.ugG03 = new UserSetaSema();
            this.ugG01C = new UserSetaSema();
            this.ugG02C = new UserSetaSema();
            this.ugG03C = new UserSetaSema();
            this.ugG05B = new UserSetaSema();
            this.ugG06B = new UserSetaSema();
            this.ugG07B = new UserSetaSema();
            this.ugG08B = new UserSetaSema();
            this.ugG08C = new UserSetaSema();
            this.ugG05C = new UserSetaSema();
            this.ugG06C = new UserSetaSema();
            this.ugG07C = new UserSetaSema();
            this.ugG05 = new UserSetaSema();
            this.ugG09B = new UserSetaSema();
            this.ugG10B = new UserSetaSema();
            this.ugG11B = new UserSetaSema();
            this.ugG09C = new UserSetaSema();
            this.ugG10C = new UserSetaSema();
            this.timerH = new System.Windows.Forms.Timer(this.components);
            this.gpAN4 = new System.Windows.Forms.GroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.lblIDTempo4 = new System.Windows.Forms.Label();
            this.lblIDEst4 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.Forcado04 = new System.Windows.Forms.Label();
            this.HInicio04 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.Tipo04 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.Plano04 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.gpAN3 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.lblIDTempo3 = new System.Windows.Forms.Label();
            this.lblIDEst3 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.Forcado03 = new System.Windows.Forms.Label();
            this.HInicio03 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.Tipo03 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.Plano03 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.gpAN2 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.lblIDTempo2 = new System.Windows.Forms.Label();
            this.lblIDEst2 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.Forcado02 = new System.Windows.Forms.Label();
            this.HInicio02 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.Tipo02 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.Plano02 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.gpAN1 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.lblIDTempo1 = new System.Windows.Forms.Label();
            this.lblIDEst1 = new System.Windows.Forms.Label();
            this.lbael100 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.Forcado01 = new System.Windows.Forms.Label();
            this.HInicio01 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.Tipo01 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.Plano01 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.gpA = new System.Windows.Forms.TextBox();
            this.lblHoraStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.timerSk = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btnMapa = new System.Windows.Forms.Button();
            this.pbxMapa = new System.Windows.Forms.PictureBox();
            this.openDLG = new System.Windows.Forms.OpenFileDialog();
            this.gpAN4.SuspendLayout();
            this.gpAN3.SuspendLayout();
            this.gpAN2.SuspendLayout();
            this.gpAN1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMapa)).BeginInit();
            this.SuspendLayout();
            // 
            // ugG11C
            // 
            this.ugG11C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG11C.Location = new System.Drawing.Point(1412, 156);
            this.ugG11C.Name = "ugG11C";
            this.ugG11C.Size = new System.Drawing.Size(60, 60);
            this.ugG11C.TabIndex = 301;
            this.ugG11C.Visible = false;
            // 
            // ugG12C
            // 
            this.ugG12C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG12C.Location = new System.Drawing.Point(1352, 96);
            this.ugG12C.Name = "ugG12C";
            this.ugG12C.Size = new System.Drawing.Size(60, 60);
            this.ugG12C.TabIndex = 300;
            this.ugG12C.Visible = false;
            // 
            // ugG12B
            // 
            this.ugG12B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG12B.Location = new System.Drawing.Point(1287, 341);
            this.ugG12B.Name = "ugG12B";
            this.ugG12B.Size = new System.Drawing.Size(60, 60);
            this.ugG12B.TabIndex = 295;
            this.ugG12B.Visible = false;
            // 
            // ugG04C
            // 
            this.ugG04C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG04C.Location = new System.Drawing.Point(1292, 230);
            this.ugG04C.Name = "ugG04C";
            this.ugG04C.Size = new System.Drawing.Size(60, 60);
            this.ugG04C.TabIndex = 283;
            this.ugG04C.Visible = false;
            // 
            // ugG03B
            // 
            this.ugG03B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG03B.Location = new System.Drawing.Point(1298, 538);
            this.ugG03B.Name = "ugG03B";
            this.ugG03B.Size = new System.Drawing.Size(60, 60);
            this.ugG03B.TabIndex = 277;
            this.ugG03B.Visible = false;
            // 
            // ugG02B
            // 
            this.ugG02B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG02B.Location = new System.Drawing.Point(1298, 538);
            this.ugG02B.Name = "ugG02B";
            this.ugG02B.Size = new System.Drawing.Size(60, 60);
            this.ugG02B.TabIndex = 278;
            this.ugG02B.Visible = false;
            // 
            // ugG01B
            // 
            this.ugG01B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG01B.Location = new System.Drawing.Point(1298, 538);
            this.ugG01B.Name = "ugG01B";
            this.ugG01B.Size = new System.Drawing.Size(60, 60);
            this.ugG01B.TabIndex = 280;
            this.ugG01B.Visible = false;
            // 
            // ugG04B
            // 
            this.ugG04B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG04B.Location = new System.Drawing.Point(1298, 538);
            this.ugG04B.Name = "ugG04B";
            this.ugG04B.Size = new System.Drawing.Size(60, 60);
            this.ugG04B.TabIndex = 279;
            this.ugG04B.Visible = false;
            // 
            // ugG12
            // 
            this.ugG12.BackColor = System.Drawing.SystemColors.Control;
            this.ugG12.Location = new System.Drawing.Point(1389, 343);
            this.ugG12.Name = "ugG12";
            this.ugG12.Size = new System.Drawing.Size(60, 60);
            this.ugG12.TabIndex = 11;
            this.ugG12.Visible = false;
            // 
            // ugG11
            // 
            this.ugG11.BackColor = System.Drawing.SystemColors.Control;
            this.ugG11.Location = new System.Drawing.Point(1386, 343);
            this.ugG11.Name = "ugG11";
            this.ugG11.Size = new System.Drawing.Size(60, 60);
            this.ugG11.TabIndex = 10;
            this.ugG11.Visible = false;
            // 
            // ugG10
            // 
            this.ugG10.BackColor = System.Drawing.SystemColors.Control;
            this.ugG10.Location = new System.Drawing.Point(1389, 341);
            this.ugG10.Name = "ugG10";
            this.ugG10.Size = new System.Drawing.Size(60, 60);
            this.ugG10.TabIndex = 9;
            this.ugG10.Visible = false;
            // 
            // ugG09
            // 
            this.ugG09.BackColor = System.Drawing.SystemColors.Control;
            this.ugG09.Location = new System.Drawing.Point(1389, 341);
            this.ugG09.Name = "ugG09";
            this.ugG09.Size = new System.Drawing.Size(60, 60);
            this.ugG09.TabIndex = 8;
            this.ugG09.Visible = false;
            // 
            // ugG08
            // 
            this.ugG08.BackColor = System.Drawing.SystemColors.Control;
            this.ugG08.Location = new System.Drawing.Point(1389, 436);
            this.ugG08.Name = "ugG08";
            this.ugG08.Size = new System.Drawing.Size(60, 60);
            this.ugG08.TabIndex = 7;
            this.ugG08.Visible = false;
            // 
            // ugG07
            // 
            this.ugG07.BackColor = System.Drawing.SystemColors.Control;
            this.ugG07.Location = new System.Drawing.Point(1389, 437);
            this.ugG07.Name = "ugG07";
            this.ugG07.Size = new System.Drawing.Size(60, 60);
            this.ugG07.TabIndex = 6;
            this.ugG07.Visible = false;
            // 
            // ugG06
            // 
            this.ugG06.BackColor = System.Drawing.SystemColors.Control;
            this.ugG06.Location = new System.Drawing.Point(1393, 437);
            this.ugG06.Name = "ugG06";
            this.ugG06.Size = new System.Drawing.Size(60, 60);
            this.ugG06.TabIndex = 5;
            this.ugG06.Visible = false;
            // 
            // ugG01
            // 
            this.ugG01.BackColor = System.Drawing.SystemColors.Control;
            this.ugG01.Location = new System.Drawing.Point(1389, 538);
            this.ugG01.Name = "ugG01";
            this.ugG01.Size = new System.Drawing.Size(60, 60);
            this.ugG01.TabIndex = 0;
            this.ugG01.Visible = false;
            this.ugG01.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ugG01_KeyUp);
            // 
            // ugG02
            // 
            this.ugG02.BackColor = System.Drawing.SystemColors.Control;
            this.ugG02.Location = new System.Drawing.Point(1389, 538);
            this.ugG02.Name = "ugG02";
            this.ugG02.Size = new System.Drawing.Size(60, 60);
            this.ugG02.TabIndex = 1;
            this.ugG02.Visible = false;
            this.ugG02.DragLeave += new System.EventHandler(this.ugG02_DragLeave);
            // 
            // ugG04
            // 
            this.ugG04.BackColor = System.Drawing.SystemColors.Control;
            this.ugG04.Location = new System.Drawing.Point(1389, 538);
            this.ugG04.Name = "ugG04";
            this.ugG04.Size = new System.Drawing.Size(60, 60);
            this.ugG04.TabIndex = 3;
            this.ugG04.Visible = false;
            // 
            // ugG03
            // 
            this.ugG03.BackColor = System.Drawing.SystemColors.Control;
            this.ugG03.Location = new System.Drawing.Point(1389, 538);
            this.ugG03.Name = "ugG03";
            this.ugG03.Size = new System.Drawing.Size(60, 60);
            this.ugG03.TabIndex = 2;
            this.ugG03.Visible = false;
            // 
            // ugG01C
            // 
            this.ugG01C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG01C.Location = new System.Drawing.Point(1292, 230);
            this.ugG01C.Name = "ugG01C";
            this.ugG01C.Size = new System.Drawing.Size(60, 60);
            this.ugG01C.TabIndex = 281;
            this.ugG01C.Visible = false;
            // 
            // ugG02C
            // 
            this.ugG02C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG02C.Location = new System.Drawing.Point(1295, 230);
            this.ugG02C.Name = "ugG02C";
            this.ugG02C.Size = new System.Drawing.Size(60, 60);
            this.ugG02C.TabIndex = 282;
            this.ugG02C.Visible = false;
            // 
            // ugG03C
            // 
            this.ugG03C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG03C.Location = new System.Drawing.Point(1293, 230);
            this.ugG03C.Name = "ugG03C";
            this.ugG03C.Size = new System.Drawing.Size(60, 60);
            this.ugG03C.TabIndex = 284;
            this.ugG03C.Visible = false;
            // 
            // ugG05B
            // 
            this.ugG05B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG05B.Location = new System.Drawing.Point(1287, 445);
            this.ugG05B.Name = "ugG05B";
            this.ugG05B.Size = new System.Drawing.Size(60, 60);
            this.ugG05B.TabIndex = 289;
            this.ugG05B.Visible = false;
            // 
            // ugG06B
            // 
            this.ugG06B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG06B.Location = new System.Drawing.Point(1287, 445);
            this.ugG06B.Name = "ugG06B";
            this.ugG06B.Size = new System.Drawing.Size(60, 60);
            this.ugG06B.TabIndex = 288;
            this.ugG06B.Visible = false;
            // 
            // ugG07B
            // 
            this.ugG07B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG07B.Location = new System.Drawing.Point(1287, 442);
            this.ugG07B.Name = "ugG07B";
            this.ugG07B.Size = new System.Drawing.Size(60, 60);
            this.ugG07B.TabIndex = 287;
            this.ugG07B.Visible = false;
            // 
            // ugG08B
            // 
            this.ugG08B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG08B.Location = new System.Drawing.Point(1298, 445);
            this.ugG08B.Name = "ugG08B";
            this.ugG08B.Size = new System.Drawing.Size(60, 60);
            this.ugG08B.TabIndex = 286;
            this.ugG08B.Visible = false;
            // 
            // ugG08C
            // 
            this.ugG08C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG08C.Location = new System.Drawing.Point(1292, 135);
            this.ugG08C.Name = "ugG08C";
            this.ugG08C.Size = new System.Drawing.Size(60, 60);
            this.ugG08C.TabIndex = 293;
            this.ugG08C.Visible = false;
            // 
            // ugG05C
            // 
            this.ugG05C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG05C.Location = new System.Drawing.Point(1292, 135);
            this.ugG05C.Name = "ugG05C";
            this.ugG05C.Size = new System.Drawing.Size(60, 60);
            this.ugG05C.TabIndex = 291;
            this.ugG05C.Visible = false;
            // 
            // ugG06C
            // 
            this.ugG06C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG06C.Location = new System.Drawing.Point(1292, 135);
            this.ugG06C.Name = "ugG06C";
            this.ugG06C.Size = new System.Drawing.Size(60, 60);
            this.ugG06C.TabIndex = 290;
            this.ugG06C.Visible = false;
            // 
            // ugG07C
            // 
            this.ugG07C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG07C.Location = new System.Drawing.Point(1292, 138);
            this.ugG07C.Name = "ugG07C";
            this.ugG07C.Size = new System.Drawing.Size(60, 60);
            this.ugG07C.TabIndex = 294;
            this.ugG07C.Visible = false;
            // 
            // ugG05
            // 
            this.ugG05.BackColor = System.Drawing.SystemColors.Control;
            this.ugG05.Location = new System.Drawing.Point(1389, 440);
            this.ugG05.Name = "ugG05";
            this.ugG05.Size = new System.Drawing.Size(60, 60);
            this.ugG05.TabIndex = 4;
            this.ugG05.Visible = false;
            // 
            // ugG09B
            // 
            this.ugG09B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG09B.Location = new System.Drawing.Point(1287, 343);
            this.ugG09B.Name = "ugG09B";
            this.ugG09B.Size = new System.Drawing.Size(60, 60);
            this.ugG09B.TabIndex = 298;
            this.ugG09B.Visible = false;
            // 
            // ugG10B
            // 
            this.ugG10B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG10B.Location = new System.Drawing.Point(1287, 343);
            this.ugG10B.Name = "ugG10B";
            this.ugG10B.Size = new System.Drawing.Size(60, 60);
            this.ugG10B.TabIndex = 297;
            this.ugG10B.Visible = false;
            // 
            // ugG11B
            // 
            this.ugG11B.BackColor = System.Drawing.SystemColors.Control;
            this.ugG11B.Location = new System.Drawing.Point(1287, 341);
            this.ugG11B.Name = "ugG11B";
            this.ugG11B.Size = new System.Drawing.Size(60, 60);
            this.ugG11B.TabIndex = 296;
            this.ugG11B.Visible = false;
            // 
            // ugG09C
            // 
            this.ugG09C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG09C.Location = new System.Drawing.Point(1472, 216);
            this.ugG09C.Name = "ugG09C";
            this.ugG09C.Size = new System.Drawing.Size(60, 60);
            this.ugG09C.TabIndex = 299;
            this.ugG09C.Visible = false;
            // 
            // ugG10C
            // 
            this.ugG10C.BackColor = System.Drawing.SystemColors.Control;
            this.ugG10C.Location = new System.Drawing.Point(1292, 36);
            this.ugG10C.Name = "ugG10C";
            this.ugG10C.Size = new System.Drawing.Size(60, 60);
            this.ugG10C.TabIndex = 302;
            this.ugG10C.Visible = false;
            // 
            // timerH
            // 
            this.timerH.Interval = 1000;
            this.timerH.Tick += new System.EventHandler(this.timerH_Tick);
            // 
            // gpAN4
            // 
            this.gpAN4.BackColor = System.Drawing.SystemColors.Control;
            this.gpAN4.Controls.Add(this.label50);
            this.gpAN4.Controls.Add(this.lblIDTempo4);
            this.gpAN4.Controls.Add(this.lblIDEst4);
            this.gpAN4.Controls.Add(this.label53);
            this.gpAN4.Controls.Add(this.label32);
            this.gpAN4.Controls.Add(this.Forcado04);
            this.gpAN4.Controls.Add(this.HInicio04);
            this.gpAN4.Controls.Add(this.label38);
            this.gpAN4.Controls.Add(this.Tipo04);
            this.gpAN4.Controls.Add(this.label40);
            this.gpAN4.Controls.Add(this.Plano04);
            this.gpAN4.Controls.Add(this.label42);
            this.gpAN4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpAN4.ForeColor = System.Drawing.Color.Black;
            this.gpAN4.Location = new System.Drawing.Point(742, 535);
            this.gpAN4.Name = "gpAN4";
            this.gpAN4.Size = new System.Drawing.Size(232, 100);
            this.gpAN4.TabIndex = 226;
            this.gpAN4.TabStop = false;
            this.gpAN4.Text = "Anel4";
            this.gpAN4.Visible = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(115, 47);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(61, 16);
            this.label50.TabIndex = 15;
            this.label50.Text = "Tempo:";
            // 
            // lblIDTempo4
            // 
            this.lblIDTempo4.AutoSize = true;
            this.lblIDTempo4.ForeColor = System.Drawing.Color.Blue;
            this.lblIDTempo4.Location = new System.Drawing.Point(182, 46);
            this.lblIDTempo4.Name = "lblIDTempo4";
            this.lblIDTempo4.Size = new System.Drawing.Size(37, 16);
            this.lblIDTempo4.TabIndex = 14;
            this.lblIDTempo4.Text = "OFF";
            // 
            // lblIDEst4
            // 
            this.lblIDEst4.AutoSize = true;
            this.lblIDEst4.ForeColor = System.Drawing.Color.Blue;
            this.lblIDEst4.Location = new System.Drawing.Point(56, 47);
            this.lblIDEst4.Name = "lblIDEst4";
            this.lblIDEst4.Size = new System.Drawing.Size(43, 16);
            this.lblIDEst4.TabIndex = 13;
            this.lblIDEst4.Text = "INDF";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(6, 47);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(34, 16);
            this.label53.TabIndex = 12;
            this.label53.Text = "Est:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(148, 72);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(31, 16);
            this.label32.TabIndex = 8;
            this.label32.Text = "PF:";
            // 
            // Forcado04
            // 
            this.Forcado04.AutoSize = true;
            this.Forcado04.ForeColor = System.Drawing.Color.Blue;
            this.Forcado04.Location = new System.Drawing.Point(185, 72);
            this.Forcado04.Name = "Forcado04";
            this.Forcado04.Size = new System.Drawing.Size(37, 16);
            this.Forcado04.TabIndex = 6;
            this.Forcado04.Text = "OFF";
            // 
            // HInicio04
            // 
            this.HInicio04.AutoSize = true;
            this.HInicio04.ForeColor = System.Drawing.Color.Blue;
            this.HInicio04.Location = new System.Drawing.Point(61, 74);
            this.HInicio04.Name = "HInicio04";
            this.HInicio04.Size = new System.Drawing.Size(64, 16);
            this.HInicio04.TabIndex = 5;
            this.HInicio04.Text = "00:00:00";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 74);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(49, 16);
            this.label38.TabIndex = 4;
            this.label38.Text = "Início:";
            // 
            // Tipo04
            // 
            this.Tipo04.AutoSize = true;
            this.Tipo04.ForeColor = System.Drawing.Color.Blue;
            this.Tipo04.Location = new System.Drawing.Point(154, 19);
            this.Tipo04.Name = "Tipo04";
            this.Tipo04.Size = new System.Drawing.Size(43, 16);
            this.Tipo04.TabIndex = 3;
            this.Tipo04.Text = "INDF";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(110, 19);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(44, 16);
            this.label40.TabIndex = 2;
            this.label40.Text = "Tipo:";
            // 
            // Plano04
            // 
            this.Plano04.AutoSize = true;
            this.Plano04.ForeColor = System.Drawing.Color.Blue;
            this.Plano04.Location = new System.Drawing.Point(59, 19);
            this.Plano04.Name = "Plano04";
            this.Plano04.Size = new System.Drawing.Size(45, 16);
            this.Plano04.TabIndex = 1;
            this.Plano04.Text = "PN00";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 19);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(52, 16);
            this.label42.TabIndex = 0;
            this.label42.Text = "Plano:";
            // 
            // gpAN3
            // 
            this.gpAN3.BackColor = System.Drawing.SystemColors.Control;
            this.gpAN3.Controls.Add(this.label43);
            this.gpAN3.Controls.Add(this.lblIDTempo3);
            this.gpAN3.Controls.Add(this.lblIDEst3);
            this.gpAN3.Controls.Add(this.label48);
            this.gpAN3.Controls.Add(this.label30);
            this.gpAN3.Controls.Add(this.Forcado03);
            this.gpAN3.Controls.Add(this.HInicio03);
            this.gpAN3.Controls.Add(this.label45);
            this.gpAN3.Controls.Add(this.Tipo03);
            this.gpAN3.Controls.Add(this.label47);
            this.gpAN3.Controls.Add(this.Plano03);
            this.gpAN3.Controls.Add(this.label49);
            this.gpAN3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpAN3.ForeColor = System.Drawing.Color.Black;
            this.gpAN3.Location = new System.Drawing.Point(497, 535);
            this.gpAN3.Name = "gpAN3";
            this.gpAN3.Size = new System.Drawing.Size(232, 100);
            this.gpAN3.TabIndex = 225;
            this.gpAN3.TabStop = false;
            this.gpAN3.Text = "Anel3";
            this.gpAN3.Visible = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(113, 47);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(61, 16);
            this.label43.TabIndex = 15;
            this.label43.Text = "Tempo:";
            // 
            // lblIDTempo3
            // 
            this.lblIDTempo3.AutoSize = true;
            this.lblIDTempo3.ForeColor = System.Drawing.Color.Blue;
            this.lblIDTempo3.Location = new System.Drawing.Point(180, 46);
            this.lblIDTempo3.Name = "lblIDTempo3";
            this.lblIDTempo3.Size = new System.Drawing.Size(37, 16);
            this.lblIDTempo3.TabIndex = 14;
            this.lblIDTempo3.Text = "OFF";
            // 
            // lblIDEst3
            // 
            this.lblIDEst3.AutoSize = true;
            this.lblIDEst3.ForeColor = System.Drawing.Color.Blue;
            this.lblIDEst3.Location = new System.Drawing.Point(54, 47);
            this.lblIDEst3.Name = "lblIDEst3";
            this.lblIDEst3.Size = new System.Drawing.Size(43, 16);
            this.lblIDEst3.TabIndex = 13;
            this.lblIDEst3.Text = "INDF";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 47);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(34, 16);
            this.label48.TabIndex = 12;
            this.label48.Text = "Est:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(152, 72);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(31, 16);
            this.label30.TabIndex = 8;
            this.label30.Text = "PF:";
            // 
            // Forcado03
            // 
            this.Forcado03.AutoSize = true;
            this.Forcado03.ForeColor = System.Drawing.Color.Blue;
            this.Forcado03.Location = new System.Drawing.Point(189, 72);
            this.Forcado03.Name = "Forcado03";
            this.Forcado03.Size = new System.Drawing.Size(37, 16);
            this.Forcado03.TabIndex = 6;
            this.Forcado03.Text = "OFF";
            // 
            // HInicio03
            // 
            this.HInicio03.AutoSize = true;
            this.HInicio03.ForeColor = System.Drawing.Color.Blue;
            this.HInicio03.Location = new System.Drawing.Point(61, 74);
            this.HInicio03.Name = "HInicio03";
            this.HInicio03.Size = new System.Drawing.Size(64, 16);
            this.HInicio03.TabIndex = 5;
            this.HInicio03.Text = "00:00:00";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 74);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(49, 16);
            this.label45.TabIndex = 4;
            this.label45.Text = "Início:";
            // 
            // Tipo03
            // 
            this.Tipo03.AutoSize = true;
            this.Tipo03.ForeColor = System.Drawing.Color.Blue;
            this.Tipo03.Location = new System.Drawing.Point(155, 19);
            this.Tipo03.Name = "Tipo03";
            this.Tipo03.Size = new System.Drawing.Size(43, 16);
            this.Tipo03.TabIndex = 3;
            this.Tipo03.Text = "INDF";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(110, 19);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(44, 16);
            this.label47.TabIndex = 2;
            this.label47.Text = "Tipo:";
            // 
            // Plano03
            // 
            this.Plano03.AutoSize = true;
            this.Plano03.ForeColor = System.Drawing.Color.Blue;
            this.Plano03.Location = new System.Drawing.Point(59, 19);
            this.Plano03.Name = "Plano03";
            this.Plano03.Size = new System.Drawing.Size(45, 16);
            this.Plano03.TabIndex = 1;
            this.Plano03.Text = "PN00";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(6, 19);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(52, 16);
            this.label49.TabIndex = 0;
            this.label49.Text = "Plano:";
            // 
            // gpAN2
            // 
            this.gpAN2.BackColor = System.Drawing.SystemColors.Control;
            this.gpAN2.Controls.Add(this.label36);
            this.gpAN2.Controls.Add(this.lblIDTempo2);
            this.gpAN2.Controls.Add(this.lblIDEst2);
            this.gpAN2.Controls.Add(this.label41);
            this.gpAN2.Controls.Add(this.label28);
            this.gpAN2.Controls.Add(this.Forcado02);
            this.gpAN2.Controls.Add(this.HInicio02);
            this.gpAN2.Controls.Add(this.label31);
            this.gpAN2.Controls.Add(this.Tipo02);
            this.gpAN2.Controls.Add(this.label33);
            this.gpAN2.Controls.Add(this.Plano02);
            this.gpAN2.Controls.Add(this.label35);
            this.gpAN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpAN2.ForeColor = System.Drawing.Color.Black;
            this.gpAN2.Location = new System.Drawing.Point(252, 535);
            this.gpAN2.Name = "gpAN2";
            this.gpAN2.Size = new System.Drawing.Size(232, 100);
            this.gpAN2.TabIndex = 224;
            this.gpAN2.TabStop = false;
            this.gpAN2.Text = "Anel2";
            this.gpAN2.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(115, 46);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(61, 16);
            this.label36.TabIndex = 15;
            this.label36.Text = "Tempo:";
            // 
            // lblIDTempo2
            // 
            this.lblIDTempo2.AutoSize = true;
            this.lblIDTempo2.ForeColor = System.Drawing.Color.Blue;
            this.lblIDTempo2.Location = new System.Drawing.Point(182, 45);
            this.lblIDTempo2.Name = "lblIDTempo2";
            this.lblIDTempo2.Size = new System.Drawing.Size(37, 16);
            this.lblIDTempo2.TabIndex = 14;
            this.lblIDTempo2.Text = "OFF";
            // 
            // lblIDEst2
            // 
            this.lblIDEst2.AutoSize = true;
            this.lblIDEst2.ForeColor = System.Drawing.Color.Blue;
            this.lblIDEst2.Location = new System.Drawing.Point(56, 46);
            this.lblIDEst2.Name = "lblIDEst2";
            this.lblIDEst2.Size = new System.Drawing.Size(43, 16);
            this.lblIDEst2.TabIndex = 13;
            this.lblIDEst2.Text = "INDF";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 46);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(34, 16);
            this.label41.TabIndex = 12;
            this.label41.Text = "Est:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(148, 72);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(31, 16);
            this.label28.TabIndex = 7;
            this.label28.Text = "PF:";
            // 
            // Forcado02
            // 
            this.Forcado02.AutoSize = true;
            this.Forcado02.ForeColor = System.Drawing.Color.Blue;
            this.Forcado02.Location = new System.Drawing.Point(185, 72);
            this.Forcado02.Name = "Forcado02";
            this.Forcado02.Size = new System.Drawing.Size(37, 16);
            this.Forcado02.TabIndex = 6;
            this.Forcado02.Text = "OFF";
            // 
            // HInicio02
            // 
            this.HInicio02.AutoSize = true;
            this.HInicio02.ForeColor = System.Drawing.Color.Blue;
            this.HInicio02.Location = new System.Drawing.Point(61, 72);
            this.HInicio02.Name = "HInicio02";
            this.HInicio02.Size = new System.Drawing.Size(64, 16);
            this.HInicio02.TabIndex = 5;
            this.HInicio02.Text = "00:00:00";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 72);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(49, 16);
            this.label31.TabIndex = 4;
            this.label31.Text = "Início:";
            // 
            // Tipo02
            // 
            this.Tipo02.AutoSize = true;
            this.Tipo02.ForeColor = System.Drawing.Color.Blue;
            this.Tipo02.Location = new System.Drawing.Point(153, 19);
            this.Tipo02.Name = "Tipo02";
            this.Tipo02.Size = new System.Drawing.Size(43, 16);
            this.Tipo02.TabIndex = 3;
            this.Tipo02.Text = "INDF";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(110, 19);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(44, 16);
            this.label33.TabIndex = 2;
            this.label33.Text = "Tipo:";
            // 
            // Plano02
            // 
            this.Plano02.AutoSize = true;
            this.Plano02.ForeColor = System.Drawing.Color.Blue;
            this.Plano02.Location = new System.Drawing.Point(59, 19);
            this.Plano02.Name = "Plano02";
            this.Plano02.Size = new System.Drawing.Size(45, 16);
            this.Plano02.TabIndex = 1;
            this.Plano02.Text = "PN00";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 19);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(52, 16);
            this.label35.TabIndex = 0;
            this.label35.Text = "Plano:";
            // 
            // gpAN1
            // 
            this.gpAN1.BackColor = System.Drawing.SystemColors.Control;
            this.gpAN1.Controls.Add(this.label34);
            this.gpAN1.Controls.Add(this.lblIDTempo1);
            this.gpAN1.Controls.Add(this.lblIDEst1);
            this.gpAN1.Controls.Add(this.lbael100);
            this.gpAN1.Controls.Add(this.label26);
            this.gpAN1.Controls.Add(this.Forcado01);
            this.gpAN1.Controls.Add(this.HInicio01);
            this.gpAN1.Controls.Add(this.label29);
            this.gpAN1.Controls.Add(this.Tipo01);
            this.gpAN1.Controls.Add(this.label27);
            this.gpAN1.Controls.Add(this.Plano01);
            this.gpAN1.Controls.Add(this.label25);
            this.gpAN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpAN1.ForeColor = System.Drawing.Color.Black;
            this.gpAN1.Location = new System.Drawing.Point(7, 535);
            this.gpAN1.Name = "gpAN1";
            this.gpAN1.Size = new System.Drawing.Size(232, 100);
            this.gpAN1.TabIndex = 223;
            this.gpAN1.TabStop = false;
            this.gpAN1.Text = "Anel1";
            this.gpAN1.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(109, 47);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(61, 16);
            this.label34.TabIndex = 11;
            this.label34.Text = "Tempo:";
            // 
            // lblIDTempo1
            // 
            this.lblIDTempo1.AutoSize = true;
            this.lblIDTempo1.ForeColor = System.Drawing.Color.Blue;
            this.lblIDTempo1.Location = new System.Drawing.Point(176, 46);
            this.lblIDTempo1.Name = "lblIDTempo1";
            this.lblIDTempo1.Size = new System.Drawing.Size(37, 16);
            this.lblIDTempo1.TabIndex = 10;
            this.lblIDTempo1.Text = "OFF";
            // 
            // lblIDEst1
            // 
            this.lblIDEst1.AutoSize = true;
            this.lblIDEst1.ForeColor = System.Drawing.Color.Blue;
            this.lblIDEst1.Location = new System.Drawing.Point(50, 47);
            this.lblIDEst1.Name = "lblIDEst1";
            this.lblIDEst1.Size = new System.Drawing.Size(43, 16);
            this.lblIDEst1.TabIndex = 9;
            this.lblIDEst1.Text = "INDF";
            // 
            // lbael100
            // 
            this.lbael100.AutoSize = true;
            this.lbael100.Location = new System.Drawing.Point(7, 47);
            this.lbael100.Name = "lbael100";
            this.lbael100.Size = new System.Drawing.Size(34, 16);
            this.lbael100.TabIndex = 8;
            this.lbael100.Text = "Est:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(152, 73);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(31, 16);
            this.label26.TabIndex = 7;
            this.label26.Text = "PF:";
            // 
            // Forcado01
            // 
            this.Forcado01.AutoSize = true;
            this.Forcado01.ForeColor = System.Drawing.Color.Blue;
            this.Forcado01.Location = new System.Drawing.Point(189, 72);
            this.Forcado01.Name = "Forcado01";
            this.Forcado01.Size = new System.Drawing.Size(37, 16);
            this.Forcado01.TabIndex = 6;
            this.Forcado01.Text = "OFF";
            // 
            // HInicio01
            // 
            this.HInicio01.AutoSize = true;
            this.HInicio01.ForeColor = System.Drawing.Color.Blue;
            this.HInicio01.Location = new System.Drawing.Point(62, 73);
            this.HInicio01.Name = "HInicio01";
            this.HInicio01.Size = new System.Drawing.Size(64, 16);
            this.HInicio01.TabIndex = 5;
            this.HInicio01.Text = "00:00:00";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(7, 73);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(49, 16);
            this.label29.TabIndex = 4;
            this.label29.Text = "Início:";
            // 
            // Tipo01
            // 
            this.Tipo01.AutoSize = true;
            this.Tipo01.ForeColor = System.Drawing.Color.Blue;
            this.Tipo01.Location = new System.Drawing.Point(153, 19);
            this.Tipo01.Name = "Tipo01";
            this.Tipo01.Size = new System.Drawing.Size(43, 16);
            this.Tipo01.TabIndex = 3;
            this.Tipo01.Text = "INDF";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(110, 19);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 16);
            this.label27.TabIndex = 2;
            this.label27.Text = "Tipo:";
            // 
            // Plano01
            // 
            this.Plano01.AutoSize = true;
            this.Plano01.ForeColor = System.Drawing.Color.Blue;
            this.Plano01.Location = new System.Drawing.Point(59, 19);
            this.Plano01.Name = "Plano01";
            this.Plano01.Size = new System.Drawing.Size(45, 16);
            this.Plano01.TabIndex = 1;
            this.Plano01.Text = "PN00";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 16);
            this.label25.TabIndex = 0;
            this.label25.Text = "Plano:";
            // 
            // gpA
            // 
            this.gpA.Location = new System.Drawing.Point(1208, 554);
            this.gpA.MaxLength = 2;
            this.gpA.Name = "gpA";
            this.gpA.Size = new System.Drawing.Size(24, 20);
            this.gpA.TabIndex = 245;
            this.gpA.Tag = "1141, 445";
            this.gpA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.gpA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gpA_KeyUp);
            this.gpA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gpA_MouseUp);
            // 
            // lblHoraStatus
            // 
            this.lblHoraStatus.BackColor = System.Drawing.Color.White;
            this.lblHoraStatus.Name = "lblHoraStatus";
            this.lblHoraStatus.Size = new System.Drawing.Size(118, 17);
            this.lblHoraStatus.Text = "toolStripStatusLabel1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblHoraStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 639);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1266, 22);
            this.statusStrip1.TabIndex = 227;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(980, 538);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(216, 97);
            this.txtLog.TabIndex = 303;
            this.txtLog.DoubleClick += new System.EventHandler(this.txtLog_DoubleClick);
            // 
            // timerSk
            // 
            this.timerSk.Interval = 1000;
            this.timerSk.Tick += new System.EventHandler(this.timerSk_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1199, 535);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 304;
            this.label1.Text = "Grupo:";
            // 
            // btnMapa
            // 
            this.btnMapa.Image = global::ProgramadorBBB.Properties.Resources.PreAnalise32;
            this.btnMapa.Location = new System.Drawing.Point(1202, 580);
            this.btnMapa.Name = "btnMapa";
            this.btnMapa.Size = new System.Drawing.Size(50, 50);
            this.btnMapa.TabIndex = 306;
            this.btnMapa.UseVisualStyleBackColor = true;
            this.btnMapa.Click += new System.EventHandler(this.btnMapa_Click);
            // 
            // pbxMapa
            // 
            this.pbxMapa.Location = new System.Drawing.Point(0, 2);
            this.pbxMapa.Name = "pbxMapa";
            this.pbxMapa.Size = new System.Drawing.Size(1263, 525);
            this.pbxMapa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxMapa.TabIndex = 307;
            this.pbxMapa.TabStop = false;
            this.pbxMapa.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbxMapa_MouseClick);
            this.pbxMapa.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbxMapa_MouseMove);
            // 
            // openDLG
            // 
            this.openDLG.FileName = "*.*";
            // 
            // FrmEmuladorV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1266, 661);
            this.Controls.Add(this.btnMapa);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.ugG11C);
            this.Controls.Add(this.ugG12C);
            this.Controls.Add(this.ugG12B);
            this.Controls.Add(this.ugG04C);
            this.Controls.Add(this.ugG03B);
            this.Controls.Add(this.ugG02B);
            this.Controls.Add(this.ugG01B);
            this.Controls.Add(this.ugG04B);
            this.Controls.Add(this.gpA);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gpAN4);
            this.Controls.Add(this.gpAN3);
            this.Controls.Add(this.gpAN2);
            this.Controls.Add(this.gpAN1);
            this.Controls.Add(this.ugG12);
            this.Controls.Add(this.ugG11);
            this.Controls.Add(this.ugG10);
            this.Controls.Add(this.ugG09);
            this.Controls.Add(this.ugG08);
            this.Controls.Add(this.ugG07);
            this.Controls.Add(this.ugG06);
            this.Controls.Add(this.ugG01);
            this.Controls.Add(this.ugG02);
            this.Controls.Add(this.ugG04);
            this.Controls.Add(this.ugG03);
            this.Controls.Add(this.ugG01C);
            this.Controls.Add(this.ugG02C);
            this.Controls.Add(this.ugG03C);
            this.Controls.Add(this.ugG05B);
            this.Controls.Add(this.ugG06B);
            this.Controls.Add(this.ugG07B);
            this.Controls.Add(this.ugG08B);
            this.Controls.Add(this.ugG08C);
            this.Controls.Add(this.ugG05C);
            this.Controls.Add(this.ugG06C);
            this.Controls.Add(this.ugG07C);
            this.Controls.Add(this.ugG05);
            this.Controls.Add(this.ugG09B);
            this.Controls.Add(this.ugG10B);
            this.Controls.Add(this.ugG11B);
            this.Controls.Add(this.ugG09C);
            this.Controls.Add(this.ugG10C);
            this.Controls.Add(this.pbxMapa);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEmuladorV2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visualizador Semafórico V: 2022-12-19/2023-04-20";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEmulador_FormClosing);
            this.Load += new System.EventHandler(this.FrmEmulador_Load);
            this.Shown += new System.EventHandler(this.FrmEmulador_Shown);
            this.gpAN4.ResumeLayout(false);
            this.gpAN4.PerformLayout();
            this.gpAN3.ResumeLayout(false);
            this.gpAN3.PerformLayout();
            this.gpAN2.ResumeLayout(false);
            this.gpAN2.PerformLayout();
            this.gpAN1.ResumeLayout(false);
            this.gpAN1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMapa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UserSetaSema ugG11C;
        private UserSetaSema ugG12C;
        private UserSetaSema ugG12B;
        private UserSetaSema ugG04C;
        private UserSetaSema ugG03B;
        private UserSetaSema ugG02B;
        private UserSetaSema ugG01B;
        private UserSetaSema ugG04B;
        private UserSetaSema ugG12;
        private UserSetaSema ugG11;
        private UserSetaSema ugG10;
        private UserSetaSema ugG09;
        private UserSetaSema ugG08;
        private UserSetaSema ugG07;
        private UserSetaSema ugG06;
        private UserSetaSema ugG01;
        private UserSetaSema ugG02;
        private UserSetaSema ugG01C;
        private UserSetaSema ugG04;
        private UserSetaSema ugG03;
        private UserSetaSema ugG02C;
        private UserSetaSema ugG03C;
        private UserSetaSema ugG05B;
        private UserSetaSema ugG06B;
        private UserSetaSema ugG07B;
        private UserSetaSema ugG08B;
        private UserSetaSema ugG08C;
        private UserSetaSema ugG05C;
        private UserSetaSema ugG06C;
        private UserSetaSema ugG07C;
        private UserSetaSema ugG05;
        private UserSetaSema ugG09B;
        private UserSetaSema ugG10B;
        private UserSetaSema ugG11B;
        private UserSetaSema ugG09C;
        private UserSetaSema ugG10C;
        private System.Windows.Forms.Timer timerH;
        private System.Windows.Forms.GroupBox gpAN4;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lblIDTempo4;
        private System.Windows.Forms.Label lblIDEst4;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label Forcado04;
        private System.Windows.Forms.Label HInicio04;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label Tipo04;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label Plano04;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.GroupBox gpAN3;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblIDTempo3;
        private System.Windows.Forms.Label lblIDEst3;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label Forcado03;
        private System.Windows.Forms.Label HInicio03;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label Tipo03;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label Plano03;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.GroupBox gpAN2;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblIDTempo2;
        private System.Windows.Forms.Label lblIDEst2;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label Forcado02;
        private System.Windows.Forms.Label HInicio02;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label Tipo02;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label Plano02;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox gpAN1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lblIDTempo1;
        private System.Windows.Forms.Label lblIDEst1;
        private System.Windows.Forms.Label lbael100;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label Forcado01;
        private System.Windows.Forms.Label HInicio01;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label Tipo01;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label Plano01;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox gpA;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblHoraStatus;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Timer timerSk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMapa;
        private System.Windows.Forms.PictureBox pbxMapa;
        private System.Windows.Forms.OpenFileDialog openDLG;
    }
}
