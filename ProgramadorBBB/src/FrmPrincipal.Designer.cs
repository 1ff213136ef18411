using System;

namespace ProgramadorBBB {
    partial class FrmPrincipal {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipal));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.cadastroControladoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadControlador = new System.Windows.Forms.ToolStripMenuItem();
            this.mnArea = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSelControlador = new System.Windows.Forms.ToolStripMenuItem();
            this.mnImportarXML = new System.Windows.Forms.ToolStripMenuItem();
            this.mnUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnManutencao = new System.Windows.Forms.ToolStripMenuItem();
            this.mnControladores = new System.Windows.Forms.ToolStripMenuItem();
            this.mnContrAneis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnConflitoVerde = new System.Windows.Forms.ToolStripMenuItem();
            this.mnExpProg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAneis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAneisDetetores = new System.Windows.Forms.ToolStripMenuItem();
            this.mnContrEstagios = new System.Windows.Forms.ToolStripMenuItem();
            this.mnContrGrupos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDetGrupos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEstagios = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEntreVerdeV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEntreVerdeP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnTransProib = new System.Windows.Forms.ToolStripMenuItem();
            this.gruposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAneisEventos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPlanosEspeciais = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAneisPlanos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAssistente = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.gpControladores = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPes = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnFechar = new System.Windows.Forms.Button();
            this.btnUltimo = new System.Windows.Forms.Button();
            this.btnSel = new System.Windows.Forms.Button();
            this.bntProximo = new System.Windows.Forms.Button();
            this.btnAnterior = new System.Windows.Forms.Button();
            this.btnPrimeiro = new System.Windows.Forms.Button();
            this.dtgDados = new System.Windows.Forms.DataGridView();
            this.lblId = new System.Windows.Forms.Label();
            this.NomControlador = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dtgContrSel = new System.Windows.Forms.DataGridView();
            this.lblLogin = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gpControladores.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgContrSel)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastroControladoresToolStripMenuItem,
            this.mnManutencao,
            this.mnAssistente});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 41);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // cadastroControladoresToolStripMenuItem
            // 
            this.cadastroControladoresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadControlador,
            this.mnArea,
            this.mnSelControlador,
            this.mnImportarXML,
            this.mnUpdate});
            this.cadastroControladoresToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cadastroControladoresToolStripMenuItem.Image = global::ProgramadorBBB.Properties.Resources.Cadastro32a;
            this.cadastroControladoresToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cadastroControladoresToolStripMenuItem.Name = "cadastroControladoresToolStripMenuItem";
            this.cadastroControladoresToolStripMenuItem.Size = new System.Drawing.Size(162, 37);
            this.cadastroControladoresToolStripMenuItem.Text = "Controladores";
            // 
            // cadControlador
            // 
            this.cadControlador.Image = global::ProgramadorBBB.Properties.Resources.Lotes32;
            this.cadControlador.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cadControlador.Name = "cadControlador";
            this.cadControlador.Size = new System.Drawing.Size(379, 38);
            this.cadControlador.Text = "Cadastro Controlador";
            this.cadControlador.Click += new System.EventHandler(this.controladoresToolStripMenuItem_Click);
            // 
            // mnArea
            // 
            this.mnArea.Image = global::ProgramadorBBB.Properties.Resources.Analise32;
            this.mnArea.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnArea.Name = "mnArea";
            this.mnArea.Size = new System.Drawing.Size(379, 38);
            this.mnArea.Text = "Cadastro de Sub Área / Agrupamento";
            this.mnArea.Visible = false;
            this.mnArea.Click += new System.EventHandler(this.mnArea_Click);
            // 
            // mnSelControlador
            // 
            this.mnSelControlador.Image = global::ProgramadorBBB.Properties.Resources._02_32;
            this.mnSelControlador.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnSelControlador.Name = "mnSelControlador";
            this.mnSelControlador.Size = new System.Drawing.Size(379, 38);
            this.mnSelControlador.Text = "Selecionar Controlador";
            this.mnSelControlador.Visible = false;
            this.mnSelControlador.Click += new System.EventHandler(this.mnSelControlador_Click_1);
            // 
            // mnImportarXML
            // 
            this.mnImportarXML.Image = global::ProgramadorBBB.Properties.Resources.Importar;
            this.mnImportarXML.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnImportarXML.Name = "mnImportarXML";
            this.mnImportarXML.Size = new System.Drawing.Size(379, 38);
            this.mnImportarXML.Text = "Importar XML Controlador";
            this.mnImportarXML.Click += new System.EventHandler(this.mnImportarXML_Click);
            // 
            // mnUpdate
            // 
            this.mnUpdate.Image = global::ProgramadorBBB.Properties.Resources.agt_update_drivers_icon;
            this.mnUpdate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnUpdate.Name = "mnUpdate";
            this.mnUpdate.Size = new System.Drawing.Size(379, 38);
            this.mnUpdate.Text = "Update Versão";
            this.mnUpdate.Visible = false;
            this.mnUpdate.Click += new System.EventHandler(this.mnUpdate_Click);
            // 
            // mnManutencao
            // 
            this.mnManutencao.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnControladores,
            this.mnAneis,
            this.mnEstagios,
            this.programaçãoToolStripMenuItem});
            this.mnManutencao.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.mnManutencao.Image = global::ProgramadorBBB.Properties.Resources.Cadastro232;
            this.mnManutencao.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnManutencao.Name = "mnManutencao";
            this.mnManutencao.Size = new System.Drawing.Size(150, 37);
            this.mnManutencao.Text = "Manutenção";
            this.mnManutencao.Visible = false;
            // 
            // mnControladores
            // 
            this.mnControladores.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnContrAneis,
            this.mnConflitoVerde,
            this.mnExpProg});
            this.mnControladores.Image = global::ProgramadorBBB.Properties.Resources.Lotes321;
            this.mnControladores.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnControladores.Name = "mnControladores";
            this.mnControladores.Size = new System.Drawing.Size(198, 38);
            this.mnControladores.Text = "Controlador";
            // 
            // mnContrAneis
            // 
            this.mnContrAneis.Image = global::ProgramadorBBB.Properties.Resources.PreAnaliseb32;
            this.mnContrAneis.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnContrAneis.Name = "mnContrAneis";
            this.mnContrAneis.Size = new System.Drawing.Size(267, 38);
            this.mnContrAneis.Text = "Aneis";
            this.mnContrAneis.Click += new System.EventHandler(this.mnContrAneis_Click);
            // 
            // mnConflitoVerde
            // 
            this.mnConflitoVerde.Image = global::ProgramadorBBB.Properties.Resources.Alerta32;
            this.mnConflitoVerde.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnConflitoVerde.Name = "mnConflitoVerde";
            this.mnConflitoVerde.Size = new System.Drawing.Size(267, 38);
            this.mnConflitoVerde.Text = "Verdes Conflitantes";
            this.mnConflitoVerde.Click += new System.EventHandler(this.mnConflitoVerde_Click);
            // 
            // mnExpProg
            // 
            this.mnExpProg.Image = global::ProgramadorBBB.Properties.Resources.agt_update_drivers_icon;
            this.mnExpProg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnExpProg.Name = "mnExpProg";
            this.mnExpProg.Size = new System.Drawing.Size(267, 38);
            this.mnExpProg.Text = "Exportar Programação";
            this.mnExpProg.Visible = false;
            this.mnExpProg.Click += new System.EventHandler(this.mnExpProg_Click);
            // 
            // mnAneis
            // 
            this.mnAneis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAneisDetetores,
            this.mnContrEstagios,
            this.mnContrGrupos,
            this.mnDetGrupos});
            this.mnAneis.Image = global::ProgramadorBBB.Properties.Resources.PreAnaliseb32;
            this.mnAneis.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAneis.Name = "mnAneis";
            this.mnAneis.Size = new System.Drawing.Size(198, 38);
            this.mnAneis.Text = "Anéis";
            // 
            // mnAneisDetetores
            // 
            this.mnAneisDetetores.Image = global::ProgramadorBBB.Properties.Resources.Importar;
            this.mnAneisDetetores.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAneisDetetores.Name = "mnAneisDetetores";
            this.mnAneisDetetores.Size = new System.Drawing.Size(258, 38);
            this.mnAneisDetetores.Text = "Detetores Veic/Pedes";
            this.mnAneisDetetores.Click += new System.EventHandler(this.mnAneisDetetores_Click);
            // 
            // mnContrEstagios
            // 
            this.mnContrEstagios.Image = global::ProgramadorBBB.Properties.Resources.Analise32;
            this.mnContrEstagios.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnContrEstagios.Name = "mnContrEstagios";
            this.mnContrEstagios.Size = new System.Drawing.Size(258, 38);
            this.mnContrEstagios.Text = "Estágios";
            this.mnContrEstagios.Click += new System.EventHandler(this.mnContrEstagios_Click);
            // 
            // mnContrGrupos
            // 
            this.mnContrGrupos.Image = global::ProgramadorBBB.Properties.Resources.Distri;
            this.mnContrGrupos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnContrGrupos.Name = "mnContrGrupos";
            this.mnContrGrupos.Size = new System.Drawing.Size(258, 38);
            this.mnContrGrupos.Text = "Grupos Focais";
            this.mnContrGrupos.Click += new System.EventHandler(this.mnContrGrupos_Click);
            // 
            // mnDetGrupos
            // 
            this.mnDetGrupos.Image = global::ProgramadorBBB.Properties.Resources.Importar;
            this.mnDetGrupos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnDetGrupos.Name = "mnDetGrupos";
            this.mnDetGrupos.Size = new System.Drawing.Size(258, 38);
            this.mnDetGrupos.Text = "Grupos Detetores";
            this.mnDetGrupos.Click += new System.EventHandler(this.mnDetGrupos_Click);
            // 
            // mnEstagios
            // 
            this.mnEstagios.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnEntreVerdeV,
            this.mnEntreVerdeP,
            this.mnTransProib,
            this.gruposToolStripMenuItem});
            this.mnEstagios.Image = global::ProgramadorBBB.Properties.Resources.Analise32;
            this.mnEstagios.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnEstagios.Name = "mnEstagios";
            this.mnEstagios.Size = new System.Drawing.Size(198, 38);
            this.mnEstagios.Text = "Estágios";
            // 
            // mnEntreVerdeV
            // 
            this.mnEntreVerdeV.Image = global::ProgramadorBBB.Properties.Resources.Auditoria32;
            this.mnEntreVerdeV.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnEntreVerdeV.Name = "mnEntreVerdeV";
            this.mnEntreVerdeV.Size = new System.Drawing.Size(268, 38);
            this.mnEntreVerdeV.Text = "Entreverdes Veiculares";
            this.mnEntreVerdeV.Click += new System.EventHandler(this.mnEntreVerdeV_Click);
            // 
            // mnEntreVerdeP
            // 
            this.mnEntreVerdeP.Image = global::ProgramadorBBB.Properties.Resources.Auditoria32;
            this.mnEntreVerdeP.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnEntreVerdeP.Name = "mnEntreVerdeP";
            this.mnEntreVerdeP.Size = new System.Drawing.Size(268, 38);
            this.mnEntreVerdeP.Text = "Entreverdes Pedestres";
            this.mnEntreVerdeP.Click += new System.EventHandler(this.mnEntreVerdeP_Click);
            // 
            // mnTransProib
            // 
            this.mnTransProib.Image = global::ProgramadorBBB.Properties.Resources.Alerta32;
            this.mnTransProib.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnTransProib.Name = "mnTransProib";
            this.mnTransProib.Size = new System.Drawing.Size(268, 38);
            this.mnTransProib.Text = "Transições Proibidas";
            this.mnTransProib.Click += new System.EventHandler(this.mnTransProib_Click);
            // 
            // gruposToolStripMenuItem
            // 
            this.gruposToolStripMenuItem.Image = global::ProgramadorBBB.Properties.Resources.Distri;
            this.gruposToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.gruposToolStripMenuItem.Name = "gruposToolStripMenuItem";
            this.gruposToolStripMenuItem.Size = new System.Drawing.Size(268, 38);
            this.gruposToolStripMenuItem.Text = "Grupos";
            this.gruposToolStripMenuItem.Click += new System.EventHandler(this.gruposToolStripMenuItem_Click);
            // 
            // programaçãoToolStripMenuItem
            // 
            this.programaçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAneisEventos,
            this.mnPlanosEspeciais,
            this.mnAneisPlanos});
            this.programaçãoToolStripMenuItem.Image = global::ProgramadorBBB.Properties.Resources.ProcessImagemB32;
            this.programaçãoToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.programaçãoToolStripMenuItem.Name = "programaçãoToolStripMenuItem";
            this.programaçãoToolStripMenuItem.Size = new System.Drawing.Size(198, 38);
            this.programaçãoToolStripMenuItem.Text = "Programação";
            // 
            // mnAneisEventos
            // 
            this.mnAneisEventos.Image = global::ProgramadorBBB.Properties.Resources.Editor;
            this.mnAneisEventos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAneisEventos.Name = "mnAneisEventos";
            this.mnAneisEventos.Size = new System.Drawing.Size(371, 38);
            this.mnAneisEventos.Text = "Tabela Horária";
            this.mnAneisEventos.Click += new System.EventHandler(this.mnAneisEventos_Click);
            // 
            // mnPlanosEspeciais
            // 
            this.mnPlanosEspeciais.Image = global::ProgramadorBBB.Properties.Resources.LoteFilme32;
            this.mnPlanosEspeciais.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnPlanosEspeciais.Name = "mnPlanosEspeciais";
            this.mnPlanosEspeciais.Size = new System.Drawing.Size(371, 38);
            this.mnPlanosEspeciais.Text = "Planos Especiais x Estágios x Grupos";
            this.mnPlanosEspeciais.Click += new System.EventHandler(this.mnPlanosEspeciais_Click);
            // 
            // mnAneisPlanos
            // 
            this.mnAneisPlanos.Image = global::ProgramadorBBB.Properties.Resources.LoteFilme32;
            this.mnAneisPlanos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAneisPlanos.Name = "mnAneisPlanos";
            this.mnAneisPlanos.Size = new System.Drawing.Size(371, 38);
            this.mnAneisPlanos.Text = "Planos Normais x Estágios x Grupos";
            this.mnAneisPlanos.Click += new System.EventHandler(this.mnAneisPlanos_Click);
            // 
            // mnAssistente
            // 
            this.mnAssistente.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.mnAssistente.Image = global::ProgramadorBBB.Properties.Resources.Cadastro232;
            this.mnAssistente.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAssistente.Name = "mnAssistente";
            this.mnAssistente.Size = new System.Drawing.Size(131, 37);
            this.mnAssistente.Text = "Assistente";
            this.mnAssistente.Visible = false;
            this.mnAssistente.Click += new System.EventHandler(this.mnAssistente_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 525);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1264, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus1
            // 
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(58, 17);
            this.lblStatus1.Text = "lblStatus1";
            this.lblStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gpControladores
            // 
            this.gpControladores.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gpControladores.BackColor = System.Drawing.Color.Transparent;
            this.gpControladores.Controls.Add(this.label1);
            this.gpControladores.Controls.Add(this.txtPes);
            this.gpControladores.Controls.Add(this.groupBox3);
            this.gpControladores.Controls.Add(this.dtgDados);
            this.gpControladores.Controls.Add(this.lblId);
            this.gpControladores.Controls.Add(this.NomControlador);
            this.gpControladores.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpControladores.Location = new System.Drawing.Point(182, 74);
            this.gpControladores.Name = "gpControladores";
            this.gpControladores.Size = new System.Drawing.Size(918, 399);
            this.gpControladores.TabIndex = 6;
            this.gpControladores.TabStop = false;
            this.gpControladores.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(88, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 18);
            this.label1.TabIndex = 14;
            this.label1.Text = "Pesquisa";
            // 
            // txtPes
            // 
            this.txtPes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPes.Location = new System.Drawing.Point(157, 73);
            this.txtPes.Name = "txtPes";
            this.txtPes.Size = new System.Drawing.Size(530, 26);
            this.txtPes.TabIndex = 13;
            this.txtPes.TextChanged += new System.EventHandler(this.txtPes_TextChanged);
            this.txtPes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPes_KeyUp);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.btnFechar);
            this.groupBox3.Controls.Add(this.btnUltimo);
            this.groupBox3.Controls.Add(this.btnSel);
            this.groupBox3.Controls.Add(this.bntProximo);
            this.groupBox3.Controls.Add(this.btnAnterior);
            this.groupBox3.Controls.Add(this.btnPrimeiro);
            this.groupBox3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(86, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(745, 61);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            // 
            // btnFechar
            // 
            this.btnFechar.BackColor = System.Drawing.Color.Transparent;
            this.btnFechar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechar.Font = new System.Drawing.Font("Calibri", 13.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.ForeColor = System.Drawing.Color.White;
            this.btnFechar.Image = global::ProgramadorBBB.Properties.Resources.agt_update_drivers_icon;
            this.btnFechar.Location = new System.Drawing.Point(624, 12);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(118, 44);
            this.btnFechar.TabIndex = 9;
            this.btnFechar.Text = "&Fechar";
            this.btnFechar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            this.btnFechar.MouseEnter += new System.EventHandler(this.btnPrimeiro_MouseEnter);
            this.btnFechar.MouseLeave += new System.EventHandler(this.btnPrimeiro_MouseLeave);
            // 
            // btnUltimo
            // 
            this.btnUltimo.BackColor = System.Drawing.Color.Transparent;
            this.btnUltimo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUltimo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnUltimo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUltimo.Font = new System.Drawing.Font("Calibri", 13.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUltimo.ForeColor = System.Drawing.Color.White;
            this.btnUltimo.Image = global::ProgramadorBBB.Properties.Resources.Ultimo;
            this.btnUltimo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUltimo.Location = new System.Drawing.Point(376, 12);
            this.btnUltimo.Name = "btnUltimo";
            this.btnUltimo.Size = new System.Drawing.Size(118, 44);
            this.btnUltimo.TabIndex = 7;
            this.btnUltimo.Text = "&Ultimo";
            this.btnUltimo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUltimo.UseVisualStyleBackColor = false;
            this.btnUltimo.MouseEnter += new System.EventHandler(this.btnPrimeiro_MouseEnter);
            this.btnUltimo.MouseLeave += new System.EventHandler(this.btnPrimeiro_MouseLeave);
            // 
            // btnSel
            // 
            this.btnSel.BackColor = System.Drawing.Color.Transparent;
            this.btnSel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSel.Font = new System.Drawing.Font("Calibri", 13.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel.ForeColor = System.Drawing.Color.White;
            this.btnSel.Image = global::ProgramadorBBB.Properties.Resources.Verde32b;
            this.btnSel.Location = new System.Drawing.Point(500, 12);
            this.btnSel.Name = "btnSel";
            this.btnSel.Size = new System.Drawing.Size(118, 44);
            this.btnSel.TabIndex = 8;
            this.btnSel.Text = "&Selecionar";
            this.btnSel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSel.UseVisualStyleBackColor = false;
            this.btnSel.Click += new System.EventHandler(this.btnSel_Click);
            this.btnSel.MouseEnter += new System.EventHandler(this.btnPrimeiro_MouseEnter);
            this.btnSel.MouseLeave += new System.EventHandler(this.btnPrimeiro_MouseLeave);
            // 
            // bntProximo
            // 
            this.bntProximo.BackColor = System.Drawing.Color.Transparent;
            this.bntProximo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bntProximo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bntProximo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntProximo.Font = new System.Drawing.Font("Calibri", 13.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bntProximo.ForeColor = System.Drawing.Color.White;
            this.bntProximo.Image = global::ProgramadorBBB.Properties.Resources.Proximo;
            this.bntProximo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bntProximo.Location = new System.Drawing.Point(252, 12);
            this.bntProximo.Name = "bntProximo";
            this.bntProximo.Size = new System.Drawing.Size(118, 44);
            this.bntProximo.TabIndex = 6;
            this.bntProximo.Text = "&Proximo";
            this.bntProximo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bntProximo.UseVisualStyleBackColor = false;
            this.bntProximo.MouseEnter += new System.EventHandler(this.btnPrimeiro_MouseEnter);
            this.bntProximo.MouseLeave += new System.EventHandler(this.btnPrimeiro_MouseLeave);
            // 
            // btnAnterior
            // 
            this.btnAnterior.AutoEllipsis = true;
            this.btnAnterior.BackColor = System.Drawing.Color.Transparent;
            this.btnAnterior.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAnterior.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnAnterior.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnterior.Font = new System.Drawing.Font("Calibri", 13.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnterior.ForeColor = System.Drawing.Color.White;
            this.btnAnterior.Image = global::ProgramadorBBB.Properties.Resources.Anterior;
            this.btnAnterior.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnterior.Location = new System.Drawing.Point(128, 12);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new System.Drawing.Size(118, 44);
            this.btnAnterior.TabIndex = 5;
            this.btnAnterior.Text = "&Anterior";
            this.btnAnterior.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnterior.UseVisualStyleBackColor = false;
            this.btnAnterior.MouseEnter += new System.EventHandler(this.btnPrimeiro_MouseEnter);
            this.btnAnterior.MouseLeave += new System.EventHandler(this.btnPrimeiro_MouseLeave);
            // 
            // btnPrimeiro
            // 
            this.btnPrimeiro.AutoEllipsis = true;
            this.btnPrimeiro.BackColor = System.Drawing.Color.Transparent;
            this.btnPrimeiro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrimeiro.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPrimeiro.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnPrimeiro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrimeiro.Font = new System.Drawing.Font("Calibri", 13.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrimeiro.ForeColor = System.Drawing.Color.White;
            this.btnPrimeiro.Image = global::ProgramadorBBB.Properties.Resources.Primeiro;
            this.btnPrimeiro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrimeiro.Location = new System.Drawing.Point(4, 12);
            this.btnPrimeiro.Name = "btnPrimeiro";
            this.btnPrimeiro.Size = new System.Drawing.Size(118, 44);
            this.btnPrimeiro.TabIndex = 4;
            this.btnPrimeiro.Text = " &Primeiro";
            this.btnPrimeiro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrimeiro.UseVisualStyleBackColor = false;
            this.btnPrimeiro.MouseEnter += new System.EventHandler(this.btnPrimeiro_MouseEnter);
            this.btnPrimeiro.MouseLeave += new System.EventHandler(this.btnPrimeiro_MouseLeave);
            // 
            // dtgDados
            // 
            this.dtgDados.AllowUserToAddRows = false;
            this.dtgDados.AllowUserToDeleteRows = false;
            this.dtgDados.AllowUserToResizeColumns = false;
            this.dtgDados.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dtgDados.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgDados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDados.Location = new System.Drawing.Point(4, 102);
            this.dtgDados.Name = "dtgDados";
            this.dtgDados.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgDados.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgDados.Size = new System.Drawing.Size(906, 292);
            this.dtgDados.TabIndex = 10;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblId.Location = new System.Drawing.Point(801, 154);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(31, 16);
            this.lblId.TabIndex = 4;
            this.lblId.Text = "000";
            this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NomControlador
            // 
            this.NomControlador.AutoSize = true;
            this.NomControlador.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NomControlador.Location = new System.Drawing.Point(529, 154);
            this.NomControlador.Name = "NomControlador";
            this.NomControlador.Size = new System.Drawing.Size(31, 16);
            this.NomControlador.TabIndex = 12;
            this.NomControlador.Text = "000";
            this.NomControlador.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dtgContrSel
            // 
            this.dtgContrSel.AllowUserToAddRows = false;
            this.dtgContrSel.AllowUserToDeleteRows = false;
            this.dtgContrSel.AllowUserToResizeColumns = false;
            this.dtgContrSel.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dtgContrSel.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgContrSel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgContrSel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgContrSel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgContrSel.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtgContrSel.Location = new System.Drawing.Point(0, 480);
            this.dtgContrSel.Name = "dtgContrSel";
            this.dtgContrSel.RowHeadersVisible = false;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgContrSel.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dtgContrSel.Size = new System.Drawing.Size(1264, 44);
            this.dtgContrSel.TabIndex = 11;
            this.dtgContrSel.Visible = false;
            // 
            // lblLogin
            // 
            this.lblLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLogin.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogin.Location = new System.Drawing.Point(786, 13);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(469, 23);
            this.lblLogin.TabIndex = 12;
            this.lblLogin.Text = "Login";
            this.lblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ProgramadorBBB.Properties.Resources.FundoP3;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1264, 547);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.dtgContrSel);
            this.Controls.Add(this.gpControladores);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "   Sistema de Programação Semafórica (20250528 F:01)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.FrmPrincipal_Load);
            this.Shown += new System.EventHandler(this.FrmPrincipal_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gpControladores.ResumeLayout(false);
            this.gpControladores.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgDados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgContrSel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
