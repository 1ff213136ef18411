namespace RJCodeUI_M1.BrateRen {
    partial class FrmNewDashBoardLacosPuma {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series serieChart1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series serieChart2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series serieChart3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series serieChart4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rjPanel7 = new RJCodeUI_M1.RJControls.RJPanel();
            this.ckIDs = new RJCodeUI_M1.RJControls.RJCheckBox();
            this.rjLabel3 = new RJCodeUI_M1.RJControls.RJLabel();
            this.rjPanel1 = new RJCodeUI_M1.RJControls.RJPanel();
            this.rjLabel5 = new RJCodeUI_M1.RJControls.RJLabel();
            this.txtHoraFin = new System.Windows.Forms.MaskedTextBox();
            this.txtHoraIni = new System.Windows.Forms.MaskedTextBox();
            this.rjButton14 = new RJCodeUI_M1.RJControls.RJButton();
            this.rjLabel4 = new RJCodeUI_M1.RJControls.RJLabel();
            this.cboLocais = new RJCodeUI_M1.RJControls.RJComboBox();
            this.dataIni = new RJCodeUI_M1.RJControls.RJDatePicker();
            this.rjLabel2 = new RJCodeUI_M1.RJControls.RJLabel();
            this.rjPanel6 = new RJCodeUI_M1.RJControls.RJPanel();
            this.rjImageColorOverlay2 = new RJCodeUI_M1.RJControls.RJImageColorOverlay();
            this.label5 = new System.Windows.Forms.Label();
            this.chatTipo = new RJCodeUI_M1.RJControls.RJChart();
            this.chatTipo2 = new RJCodeUI_M1.RJControls.RJChart();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rjRadioButton1 = new RJCodeUI_M1.RJControls.RJRadioButton();
            this.rbHora = new RJCodeUI_M1.RJControls.RJRadioButton();
            this.rjPanel2 = new RJCodeUI_M1.RJControls.RJPanel();
            this.lblFluxo = new RJCodeUI_M1.RJControls.RJLabel();
            this.rjLabel8 = new RJCodeUI_M1.RJControls.RJLabel();
            this.chatFluxo = new RJCodeUI_M1.RJControls.RJChart();
            this.chatTop = new RJCodeUI_M1.RJControls.RJChart();
            this.pnIDs = new RJCodeUI_M1.RJControls.RJPanel();
            this.txtID = new System.Windows.Forms.MaskedTextBox();
            this.rjLabel1 = new RJCodeUI_M1.RJControls.RJLabel();
            this.btOk = new RJCodeUI_M1.RJControls.RJButton();
            this.dtgIDs = new RJCodeUI_M1.RJControls.RJDataGridView();
            this.pnlClientArea.SuspendLayout();
            this.rjPanel7.SuspendLayout();
            this.rjPanel1.SuspendLayout();
            this.rjPanel6.SuspendLayout();
            this.rjImageColorOverlay2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chatTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chatTipo2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.rjPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chatFluxo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chatTop)).BeginInit();
            this.pnIDs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgIDs)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlClientArea
            // 
            this.pnlClientArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlClientArea.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.pnlClientArea.Controls.Add(this.pnIDs);
            this.pnlClientArea.Controls.Add(this.chatTop);
            this.pnlClientArea.Controls.Add(this.chatFluxo);
            this.pnlClientArea.Controls.Add(this.rjPanel2);
            this.pnlClientArea.Controls.Add(this.groupBox1);
            this.pnlClientArea.Controls.Add(this.chatTipo2);
            this.pnlClientArea.Controls.Add(this.rjPanel6);
            this.pnlClientArea.Controls.Add(this.rjPanel7);
            this.pnlClientArea.Controls.Add(this.chatTipo);
            this.pnlClientArea.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlClientArea.Size = new System.Drawing.Size(1298, 668);
            // 
            // pnlTitleBar
            // 
            this.pnlTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitleBar.BackColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.pnlTitleBar.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlTitleBar.Size = new System.Drawing.Size(1298, 40);
            this.pnlTitleBar.Visible = false;
            // 
            // rjPanel7
            // 
            this.rjPanel7.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.rjPanel7.BorderRadius = 5;
            this.rjPanel7.Controls.Add(this.ckIDs);
            this.rjPanel7.Controls.Add(this.rjLabel3);
            this.rjPanel7.Controls.Add(this.rjPanel1);
            this.rjPanel7.Controls.Add(this.rjButton14);
            this.rjPanel7.Controls.Add(this.rjLabel4);
            this.rjPanel7.Controls.Add(this.cboLocais);
            this.rjPanel7.Controls.Add(this.dataIni);
            this.rjPanel7.Controls.Add(this.rjLabel2);
            this.rjPanel7.Customizable = false;
            this.rjPanel7.Location = new System.Drawing.Point(3, 3);
            this.rjPanel7.Name = "rjPanel7";
            this.rjPanel7.Size = new System.Drawing.Size(1097, 70);
            this.rjPanel7.TabIndex = 2;
            // 
            // ckIDs
            // 
            this.ckIDs.AutoSize = true;
            this.ckIDs.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.ckIDs.BorderSize = 1;
            this.ckIDs.Check = false;
            this.ckIDs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckIDs.Customizable = false;
            this.ckIDs.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.ckIDs.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.ckIDs.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.ckIDs.Location = new System.Drawing.Point(645, 3);
            this.ckIDs.MinimumSize = new System.Drawing.Size(0, 21);
            this.ckIDs.Name = "ckIDs";
            this.ckIDs.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ckIDs.Size = new System.Drawing.Size(59, 21);
            this.ckIDs.Style = RJCodeUI_M1.RJControls.ControlStyle.Solid;
            this.ckIDs.TabIndex = 33;
            this.ckIDs.Text = "IDS";
            this.ckIDs.UseVisualStyleBackColor = true;
            this.ckIDs.CheckedChanged += new System.EventHandler(this.ckIDs_CheckedChanged);
            // 
            // rjLabel3
            // 
            this.rjLabel3.AutoSize = true;
            this.rjLabel3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rjLabel3.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel3.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel3.LinkLabel = false;
            this.rjLabel3.Location = new System.Drawing.Point(714, 7);
            this.rjLabel3.Name = "rjLabel3";
            this.rjLabel3.Size = new System.Drawing.Size(53, 16);
            this.rjLabel3.Style = RJCodeUI_M1.RJControls.LabelStyle.Normal;
            this.rjLabel3.TabIndex = 21;
            this.rjLabel3.Text = "Perído:";
            // 
            // rjPanel1
            // 
            this.rjPanel1.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.rjPanel1.BorderRadius = 0;
            this.rjPanel1.Controls.Add(this.rjLabel5);
            this.rjPanel1.Controls.Add(this.txtHoraFin);
            this.rjPanel1.Controls.Add(this.txtHoraIni);
            this.rjPanel1.Customizable = false;
            this.rjPanel1.Location = new System.Drawing.Point(714, 26);
            this.rjPanel1.Name = "rjPanel1";
            this.rjPanel1.Size = new System.Drawing.Size(256, 31);
            this.rjPanel1.TabIndex = 20;
            // 
            // rjLabel5
            // 
            this.rjLabel5.AutoSize = true;
            this.rjLabel5.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rjLabel5.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel5.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel5.LinkLabel = false;
            this.rjLabel5.Location = new System.Drawing.Point(112, 7);
            this.rjLabel5.Name = "rjLabel5";
            this.rjLabel5.Size = new System.Drawing.Size(29, 16);
            this.rjLabel5.Style = RJCodeUI_M1.RJControls.LabelStyle.Normal;
            this.rjLabel5.TabIndex = 22;
            this.rjLabel5.Text = "até";
            // 
            // txtHoraFin
            // 
            this.txtHoraFin.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.txtHoraFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoraFin.Location = new System.Drawing.Point(153, 2);
            this.txtHoraFin.Mask = "00:00:00";
            this.txtHoraFin.Name = "txtHoraFin";
            this.txtHoraFin.Size = new System.Drawing.Size(100, 26);
            this.txtHoraFin.TabIndex = 20;
            this.txtHoraFin.Text = "235959";
            this.txtHoraFin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHoraFin.ValidatingType = typeof(System.DateTime);
            // 
            // txtHoraIni
            // 
            this.txtHoraIni.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.txtHoraIni.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoraIni.Location = new System.Drawing.Point(3, 3);
            this.txtHoraIni.Mask = "00:00:00";
            this.txtHoraIni.Name = "txtHoraIni";
            this.txtHoraIni.Size = new System.Drawing.Size(100, 26);
            this.txtHoraIni.TabIndex = 19;
            this.txtHoraIni.Text = "000000";
            this.txtHoraIni.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHoraIni.ValidatingType = typeof(System.DateTime);
            // 
            // rjButton14
            // 
            this.rjButton14.BackColor = System.Drawing.Color.FromArgb(55, 159, 113);
            this.rjButton14.BorderColor = System.Drawing.Color.FromArgb(55, 159, 113);
            this.rjButton14.BorderRadius = 15;
            this.rjButton14.BorderSize = 1;
            this.rjButton14.Design = RJCodeUI_M1.RJControls.ButtonDesign.Confirm;
            this.rjButton14.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(55, 159, 113);
            this.rjButton14.FlatAppearance.BorderSize = 0;
            this.rjButton14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(51, 149, 106);
            this.rjButton14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(48, 139, 99);
            this.rjButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rjButton14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rjButton14.ForeColor = System.Drawing.Color.White;
            this.rjButton14.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.rjButton14.IconColor = System.Drawing.Color.White;
            this.rjButton14.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.rjButton14.IconSize = 24;
            this.rjButton14.Location = new System.Drawing.Point(976, 18);
            this.rjButton14.Name = "rjButton14";
            this.rjButton14.Size = new System.Drawing.Size(117, 40);
            this.rjButton14.Style = RJCodeUI_M1.RJControls.ControlStyle.Glass;
            this.rjButton14.TabIndex = 18;
            this.rjButton14.Text = "Confirmar";
            this.rjButton14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rjButton14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rjButton14.UseVisualStyleBackColor = false;
            this.rjButton14.Click += new System.EventHandler(this.rjButton14_Click);
            // 
            // rjLabel4
            // 
            this.rjLabel4.AutoSize = true;
            this.rjLabel4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rjLabel4.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel4.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel4.LinkLabel = false;
            this.rjLabel4.Location = new System.Drawing.Point(281, 7);
            this.rjLabel4.Name = "rjLabel4";
            this.rjLabel4.Size = new System.Drawing.Size(54, 16);
            this.rjLabel4.Style = RJCodeUI_M1.RJControls.LabelStyle.Normal;
            this.rjLabel4.TabIndex = 6;
            this.rjLabel4.Text = "Locais:";
            // 
            // cboLocais
            // 
            this.cboLocais.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cboLocais.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.cboLocais.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.cboLocais.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.cboLocais.BorderRadius = 0;
            this.cboLocais.BorderSize = 1;
            this.cboLocais.Customizable = false;
            this.cboLocais.DataSource = null;
            this.cboLocais.DropDownBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.cboLocais.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboLocais.DropDownTextColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.cboLocais.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.cboLocais.Location = new System.Drawing.Point(284, 26);
            this.cboLocais.Name = "cboLocais";
            this.cboLocais.Padding = new System.Windows.Forms.Padding(2);
            this.cboLocais.SelectedIndex = -1;
            this.cboLocais.Size = new System.Drawing.Size(423, 32);
            this.cboLocais.Style = RJCodeUI_M1.RJControls.ControlStyle.Solid;
            this.cboLocais.TabIndex = 5;
            this.cboLocais.Texts = "";
            // 
            // dataIni
            // 
            this.dataIni.BackColor = System.Drawing.Color.FromArgb(240, 245, 249);
            this.dataIni.BorderColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.dataIni.BorderRadius = 0;
            this.dataIni.BorderSize = 1;
            this.dataIni.CustomFormat = null;
            this.dataIni.Customizable = false;
            this.dataIni.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.dataIni.IconColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.dataIni.Location = new System.Drawing.Point(9, 26);
            this.dataIni.MinimumSize = new System.Drawing.Size(120, 25);
            this.dataIni.Name = "dataIni";
            this.dataIni.Padding = new System.Windows.Forms.Padding(2);
            this.dataIni.Size = new System.Drawing.Size(260, 32);
            this.dataIni.Style = RJCodeUI_M1.RJControls.ControlStyle.Solid;
            this.dataIni.TabIndex = 3;
            this.dataIni.Value = new System.DateTime(2023, 5, 29, 13, 4, 0, 739);
            // 
            // rjLabel2
            // 
            this.rjLabel2.AutoSize = true;
            this.rjLabel2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rjLabel2.Font = new System.Drawing.Font("Verdana", 9.5F);
            this.rjLabel2.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel2.LinkLabel = false;
            this.rjLabel2.Location = new System.Drawing.Point(6, 7);
            this.rjLabel2.Name = "rjLabel2";
            this.rjLabel2.Size = new System.Drawing.Size(44, 16);
            this.rjLabel2.Style = RJCodeUI_M1.RJControls.LabelStyle.Normal;
            this.rjLabel2.TabIndex = 0;
            this.rjLabel2.Text = "Data:";
            // 
            // rjPanel6
            // 
            this.rjPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rjPanel6.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.rjPanel6.BorderRadius = 5;
            this.rjPanel6.Controls.Add(this.rjImageColorOverlay2);
            this.rjPanel6.Customizable = false;
            this.rjPanel6.Location = new System.Drawing.Point(1102, 3);
            this.rjPanel6.Name = "rjPanel6";
            this.rjPanel6.Size = new System.Drawing.Size(194, 69);
            this.rjPanel6.TabIndex = 14;
            // 
            // rjImageColorOverlay2
            // 
            this.rjImageColorOverlay2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rjImageColorOverlay2.BackColor = System.Drawing.Color.Navy;
            this.rjImageColorOverlay2.BackgroundImage = global::BrateRen.Properties.Resources.logo_centro;
            this.rjImageColorOverlay2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rjImageColorOverlay2.BorderRadius = 20;
            this.rjImageColorOverlay2.Controls.Add(this.label5);
            this.rjImageColorOverlay2.Customizable = true;
            this.rjImageColorOverlay2.Image = global::BrateRen.Properties.Resources.logo_centro;
            this.rjImageColorOverlay2.ImageMode = System.Windows.Forms.ImageLayout.Stretch;
            this.rjImageColorOverlay2.Location = new System.Drawing.Point(0, 6);
            this.rjImageColorOverlay2.Name = "rjImageColorOverlay2";
            this.rjImageColorOverlay2.Opacity = 0;
            this.rjImageColorOverlay2.OverlayColor = System.Drawing.Color.Transparent;
            this.rjImageColorOverlay2.Size = new System.Drawing.Size(191, 56);
            this.rjImageColorOverlay2.TabIndex = 39;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(218, 186);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 17);
            this.label5.TabIndex = 3;
            this.label5.Text = "Custom color";
            // 
            // chatTipo
            // 
            this.chatTipo.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea1.AxisX.LineWidth = 2;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea1.AxisX.MajorTickMark.LineWidth = 2;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            chartArea1.AxisY.LabelStyle.Format = "{0:0,}K";
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea1.AxisY.LineWidth = 2;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(231, 238, 246);
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea1.AxisY.MajorTickMark.LineWidth = 2;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(231, 238, 246);
            chartArea1.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea1.Name = "ChartArea1";
            this.chatTipo.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            legend1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            legend1.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend1";
            this.chatTipo.Legends.Add(legend1);
            this.chatTipo.Location = new System.Drawing.Point(3, 79);
            this.chatTipo.Name = "chatTipo";
            this.chatTipo.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            this.chatTipo.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.Green};
            serieChart1.BorderColor = System.Drawing.Color.FromArgb(250, 252, 253);
            serieChart1.ChartArea = "ChartArea1";
            serieChart1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Doughnut;
            serieChart1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serieChart1.IsValueShownAsLabel = true;
            serieChart1.LabelBackColor = System.Drawing.Color.Navy;
            serieChart1.LabelBorderColor = System.Drawing.Color.Maroon;
            serieChart1.LabelForeColor = System.Drawing.Color.White;
            serieChart1.LabelFormat = "#%";
            serieChart1.Legend = "Legend1";
            serieChart1.Name = "Series1";
            serieChart1.XValueMember = "TipoVeiculo";
            serieChart1.YValueMembers = "Total";
            this.chatTipo.Series.Add(serieChart1);
            this.chatTipo.Size = new System.Drawing.Size(402, 321);
            this.chatTipo.TabIndex = 18;
            this.chatTipo.Text = "rjChart2";
            title1.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            title1.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.ForeColor = System.Drawing.Color.FromArgb(118, 116, 118);
            title1.Name = "Title1";
            title1.Text = "Categorias Veículos";
            this.chatTipo.Titles.Add(title1);
            // 
            // chatTipo2
            // 
            this.chatTipo2.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea2.AxisX.LineWidth = 2;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea2.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea2.AxisX.MajorTickMark.LineWidth = 2;
            chartArea2.AxisY.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            chartArea2.AxisY.LabelStyle.Format = "{0:0,}K";
            chartArea2.AxisY.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea2.AxisY.LineWidth = 2;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(231, 238, 246);
            chartArea2.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea2.AxisY.MajorTickMark.LineWidth = 2;
            chartArea2.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(231, 238, 246);
            chartArea2.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea2.Name = "ChartArea1";
            this.chatTipo2.ChartAreas.Add(chartArea2);
            legend2.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            legend2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            legend2.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            legend2.IsTextAutoFit = false;
            legend2.Name = "Legend1";
            this.chatTipo2.Legends.Add(legend2);
            this.chatTipo2.Location = new System.Drawing.Point(411, 79);
            this.chatTipo2.Name = "chatTipo2";
            this.chatTipo2.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.chatTipo2.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.Green};
            serieChart2.BorderColor = System.Drawing.Color.FromArgb(250, 252, 253);
            serieChart2.ChartArea = "ChartArea1";
            serieChart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serieChart2.IsValueShownAsLabel = true;
            serieChart2.IsVisibleInLegend = false;
            serieChart2.LabelBackColor = System.Drawing.Color.Black;
            serieChart2.LabelBorderColor = System.Drawing.Color.Maroon;
            serieChart2.LabelForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            serieChart2.Legend = "Legend1";
            serieChart2.Name = "Series1";
            serieChart2.ShadowColor = System.Drawing.Color.White;
            serieChart2.XValueMember = "TipoVeiculo";
            serieChart2.YValueMembers = "Total";
            this.chatTipo2.Series.Add(serieChart2);
            this.chatTipo2.Size = new System.Drawing.Size(447, 321);
            this.chatTipo2.TabIndex = 27;
            this.chatTipo2.Text = "rjChart2";
            title2.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            title2.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.ForeColor = System.Drawing.Color.FromArgb(118, 116, 118);
            title2.Name = "Title1";
            this.chatTipo2.Titles.Add(title2);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.groupBox1.Controls.Add(this.rjRadioButton1);
            this.groupBox1.Controls.Add(this.rbHora);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.groupBox1.Location = new System.Drawing.Point(864, 79);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(428, 51);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Intervalo Seleção";
            // 
            // rjRadioButton1
            // 
            this.rjRadioButton1.AutoSize = true;
            this.rjRadioButton1.CheckedColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.rjRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rjRadioButton1.Customizable = false;
            this.rjRadioButton1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rjRadioButton1.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjRadioButton1.Location = new System.Drawing.Point(204, 26);
            this.rjRadioButton1.MinimumSize = new System.Drawing.Size(0, 21);
            this.rjRadioButton1.Name = "rjRadioButton1";
            this.rjRadioButton1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rjRadioButton1.Size = new System.Drawing.Size(84, 21);
            this.rjRadioButton1.TabIndex = 1;
            this.rjRadioButton1.Text = "15 min";
            this.rjRadioButton1.UnCheckedColor = System.Drawing.Color.FromArgb(104, 110, 134);
            this.rjRadioButton1.UseVisualStyleBackColor = true;
            // 
            // rbHora
            // 
            this.rbHora.AutoSize = true;
            this.rbHora.Checked = true;
            this.rbHora.CheckedColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.rbHora.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbHora.Customizable = false;
            this.rbHora.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbHora.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rbHora.Location = new System.Drawing.Point(26, 26);
            this.rbHora.MinimumSize = new System.Drawing.Size(0, 21);
            this.rbHora.Name = "rbHora";
            this.rbHora.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rbHora.Size = new System.Drawing.Size(83, 21);
            this.rbHora.TabIndex = 0;
            this.rbHora.TabStop = true;
            this.rbHora.Text = "1 Hora";
            this.rbHora.UnCheckedColor = System.Drawing.Color.FromArgb(104, 110, 134);
            this.rbHora.UseVisualStyleBackColor = true;
            // 
            // rjPanel2
            // 
            this.rjPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rjPanel2.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.rjPanel2.BorderRadius = 5;
            this.rjPanel2.Controls.Add(this.lblFluxo);
            this.rjPanel2.Controls.Add(this.rjLabel8);
            this.rjPanel2.Customizable = true;
            this.rjPanel2.Location = new System.Drawing.Point(864, 132);
            this.rjPanel2.Name = "rjPanel2";
            this.rjPanel2.Size = new System.Drawing.Size(428, 40);
            this.rjPanel2.TabIndex = 29;
            // 
            // lblFluxo
            // 
            this.lblFluxo.AutoSize = true;
            this.lblFluxo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblFluxo.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.lblFluxo.ForeColor = System.Drawing.Color.FromArgb(105, 103, 105);
            this.lblFluxo.LinkLabel = false;
            this.lblFluxo.Location = new System.Drawing.Point(201, 12);
            this.lblFluxo.Name = "lblFluxo";
            this.lblFluxo.Size = new System.Drawing.Size(74, 18);
            this.lblFluxo.Style = RJCodeUI_M1.RJControls.LabelStyle.Subtitle;
            this.lblFluxo.TabIndex = 1;
            this.lblFluxo.Text = "000000";
            // 
            // rjLabel8
            // 
            this.rjLabel8.AutoSize = true;
            this.rjLabel8.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rjLabel8.Font = new System.Drawing.Font("Verdana", 12F);
            this.rjLabel8.ForeColor = System.Drawing.Color.FromArgb(105, 103, 105);
            this.rjLabel8.LinkLabel = false;
            this.rjLabel8.Location = new System.Drawing.Point(14, 12);
            this.rjLabel8.Name = "rjLabel8";
            this.rjLabel8.Size = new System.Drawing.Size(177, 18);
            this.rjLabel8.Style = RJCodeUI_M1.RJControls.LabelStyle.Subtitle;
            this.rjLabel8.TabIndex = 0;
            this.rjLabel8.Text = "Total Fluxo Veículos:";
            // 
            // chatFluxo
            // 
            this.chatFluxo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chatFluxo.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea3.AxisX.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            chartArea3.AxisX.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea3.AxisX.LineWidth = 2;
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea3.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea3.AxisX.MajorTickMark.LineWidth = 2;
            chartArea3.AxisY.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            chartArea3.AxisY.LabelStyle.Format = "{0:0,}K";
            chartArea3.AxisY.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea3.AxisY.LineWidth = 2;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(231, 238, 246);
            chartArea3.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea3.AxisY.MajorTickMark.LineWidth = 2;
            chartArea3.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(231, 238, 246);
            chartArea3.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea3.Name = "ChartArea1";
            this.chatFluxo.ChartAreas.Add(chartArea3);
            legend3.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            legend3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            legend3.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            legend3.IsTextAutoFit = false;
            legend3.Name = "Legend1";
            this.chatFluxo.Legends.Add(legend3);
            this.chatFluxo.Location = new System.Drawing.Point(1, 404);
            this.chatFluxo.Name = "chatFluxo";
            this.chatFluxo.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.chatFluxo.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.Blue};
            serieChart3.BorderColor = System.Drawing.Color.FromArgb(250, 252, 253);
            serieChart3.ChartArea = "ChartArea1";
            serieChart3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serieChart3.IsValueShownAsLabel = true;
            serieChart3.IsVisibleInLegend = false;
            serieChart3.LabelBackColor = System.Drawing.Color.Black;
            serieChart3.LabelBorderColor = System.Drawing.Color.Maroon;
            serieChart3.LabelForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            serieChart3.Legend = "Legend1";
            serieChart3.Name = "Series1";
            serieChart3.ShadowColor = System.Drawing.Color.White;
            serieChart3.XValueMember = "Horario";
            serieChart3.YValueMembers = "Total";
            this.chatFluxo.Series.Add(serieChart3);
            this.chatFluxo.Size = new System.Drawing.Size(1289, 260);
            this.chatFluxo.TabIndex = 30;
            this.chatFluxo.Text = "rjChart2";
            title3.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            title3.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title3.ForeColor = System.Drawing.Color.FromArgb(118, 116, 118);
            title3.Name = "Title1";
            title3.Text = "Fluxo Veículos";
            this.chatFluxo.Titles.Add(title3);
            // 
            // chatTop
            // 
            this.chatTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chatTop.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea4.AxisX.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            chartArea4.AxisX.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea4.AxisX.LineWidth = 2;
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea4.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea4.AxisX.MajorTickMark.LineWidth = 2;
            chartArea4.AxisY.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            chartArea4.AxisY.LabelStyle.Format = "{0:0,}K";
            chartArea4.AxisY.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea4.AxisY.LineWidth = 2;
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(231, 238, 246);
            chartArea4.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(168, 166, 168);
            chartArea4.AxisY.MajorTickMark.LineWidth = 2;
            chartArea4.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(231, 238, 246);
            chartArea4.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            chartArea4.Name = "ChartArea1";
            this.chatTop.ChartAreas.Add(chartArea4);
            legend4.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            legend4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            legend4.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            legend4.IsTextAutoFit = false;
            legend4.Name = "Legend1";
            this.chatTop.Legends.Add(legend4);
            this.chatTop.Location = new System.Drawing.Point(864, 178);
            this.chatTop.Name = "chatTop";
            this.chatTop.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.chatTop.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(192, 0, 0)};
            serieChart4.BorderColor = System.Drawing.Color.FromArgb(250, 252, 253);
            serieChart4.ChartArea = "ChartArea1";
            serieChart4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
            serieChart4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            serieChart4.IsValueShownAsLabel = true;
            serieChart4.IsVisibleInLegend = false;
            serieChart4.LabelBackColor = System.Drawing.Color.Black;
            serieChart4.LabelBorderColor = System.Drawing.Color.Maroon;
            serieChart4.LabelForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            serieChart4.Legend = "Legend1";
            serieChart4.Name = "Series1";
            serieChart4.ShadowColor = System.Drawing.Color.White;
            serieChart4.XValueMember = "Horario";
            serieChart4.YValueMembers = "Total";
            this.chatTop.Series.Add(serieChart4);
            this.chatTop.Size = new System.Drawing.Size(428, 222);
            this.chatTop.TabIndex = 31;
            this.chatTop.Text = "rjChart2";
            title4.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            title4.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title4.ForeColor = System.Drawing.Color.FromArgb(118, 116, 118);
            title4.Name = "Title1";
            title4.Text = "Top 5";
            this.chatTop.Titles.Add(title4);
            // 
            // pnIDs
            // 
            this.pnIDs.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.pnIDs.BorderRadius = 1;
            this.pnIDs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnIDs.Controls.Add(this.txtID);
            this.pnIDs.Controls.Add(this.rjLabel1);
            this.pnIDs.Controls.Add(this.btOk);
            this.pnIDs.Controls.Add(this.dtgIDs);
            this.pnIDs.Customizable = false;
            this.pnIDs.Location = new System.Drawing.Point(181, 144);
            this.pnIDs.Name = "pnIDs";
            this.pnIDs.Size = new System.Drawing.Size(628, 304);
            this.pnIDs.TabIndex = 32;
            this.pnIDs.Visible = false;
            // 
            // txtID
            // 
            this.txtID.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID.Location = new System.Drawing.Point(259, 256);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(49, 26);
            this.txtID.TabIndex = 24;
            this.txtID.Text = "00";
            this.txtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtID.ValidatingType = typeof(System.DateTime);
            // 
            // rjLabel1
            // 
            this.rjLabel1.AutoSize = true;
            this.rjLabel1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rjLabel1.Font = new System.Drawing.Font("Verdana", 9.5F, System.Drawing.FontStyle.Bold);
            this.rjLabel1.ForeColor = System.Drawing.Color.FromArgb(132, 129, 132);
            this.rjLabel1.LinkLabel = false;
            this.rjLabel1.Location = new System.Drawing.Point(166, 260);
            this.rjLabel1.Name = "rjLabel1";
            this.rjLabel1.Size = new System.Drawing.Size(67, 16);
            this.rjLabel1.Style = RJCodeUI_M1.RJControls.LabelStyle.Normal;
            this.rjLabel1.TabIndex = 23;
            this.rjLabel1.Text = "Id Vigia:";
            // 
            // btOk
            // 
            this.btOk.BackColor = System.Drawing.Color.FromArgb(55, 159, 113);
            this.btOk.BorderColor = System.Drawing.Color.FromArgb(55, 159, 113);
            this.btOk.BorderRadius = 15;
            this.btOk.BorderSize = 1;
            this.btOk.Design = RJCodeUI_M1.RJControls.ButtonDesign.Confirm;
            this.btOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(55, 159, 113);
            this.btOk.FlatAppearance.BorderSize = 0;
            this.btOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(51, 149, 106);
            this.btOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(48, 139, 99);
            this.btOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btOk.ForeColor = System.Drawing.Color.White;
            this.btOk.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.btOk.IconColor = System.Drawing.Color.White;
            this.btOk.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btOk.IconSize = 24;
            this.btOk.Location = new System.Drawing.Point(321, 250);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(117, 40);
            this.btOk.Style = RJCodeUI_M1.RJControls.ControlStyle.Glass;
            this.btOk.TabIndex = 21;
            this.btOk.Text = "Atualizar";
            this.btOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = false;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // dtgIDs
            // 
            this.dtgIDs.AllowUserToAddRows = false;
            this.dtgIDs.AllowUserToDeleteRows = false;
            this.dtgIDs.AllowUserToResizeRows = false;
            this.dtgIDs.AlternatingRowsColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dtgIDs.AlternatingRowsColorApply = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dtgIDs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgIDs.BackgroundColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.dtgIDs.BorderRadius = 13;
            this.dtgIDs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgIDs.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dtgIDs.ColumnHeaderColor = System.Drawing.Color.MediumPurple;
            this.dtgIDs.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgIDs.ColumnHeaderHeight = 40;
            this.dtgIDs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.MediumPurple;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgIDs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgIDs.ColumnHeadersHeight = 40;
            this.dtgIDs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgIDs.ColumnHeaderTextColor = System.Drawing.Color.White;
            this.dtgIDs.ColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.dtgIDs.Customizable = false;
            this.dtgIDs.DgvBackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            this.dtgIDs.EnableHeadersVisualStyles = false;
            this.dtgIDs.GridColor = System.Drawing.Color.Gainsboro;
            this.dtgIDs.Location = new System.Drawing.Point(6, 12);
            this.dtgIDs.Name = "dtgIDs";
            this.dtgIDs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtgIDs.RowHeaderColor = System.Drawing.Color.WhiteSmoke;
            this.dtgIDs.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(213, 199, 241);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgIDs.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgIDs.RowHeadersVisible = false;
            this.dtgIDs.RowHeadersWidth = 30;
            this.dtgIDs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtgIDs.RowHeight = 40;
            this.dtgIDs.RowsColor = System.Drawing.Color.FromArgb(250, 252, 253);
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(250, 252, 253);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(213, 199, 241);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Gray;
            this.dtgIDs.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgIDs.RowsTextColor = System.Drawing.Color.Gray;
            this.dtgIDs.RowTemplate.Height = 40;
            this.dtgIDs.SelectionBackColor = System.Drawing.Color.FromArgb(213, 199, 241);
            this.dtgIDs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgIDs.SelectionTextColor = System.Drawing.Color.Gray;
            this.dtgIDs.Size = new System.Drawing.Size(596, 230);
            this.dtgIDs.TabIndex = 20;
            // 
            // FrmNewDashBoardLacosPuma
            // 
            this._DesktopPanelSize = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.FromArgb(83, 97, 212);
            this.BorderSize = 1;
            this.Caption = "DashBoard Fluxo Veículos";
            this.ClientSize = new System.Drawing.Size(1300, 710);
            this.MinimumSize = new System.Drawing.Size(1300, 710);
            this.Name = "FrmNewDashBoardLacosPuma";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "DashBoard Fluxo Veículos";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmNewDashBoard_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmNewDashBoardLacosPuma_KeyUp);
            this.pnlClientArea.ResumeLayout(false);
            this.rjPanel7.ResumeLayout(false);
            this.rjPanel7.PerformLayout();
            this.rjPanel1.ResumeLayout(false);
            this.rjPanel1.PerformLayout();
            this.rjPanel6.ResumeLayout(false);
            this.rjImageColorOverlay2.ResumeLayout(false);
            this.rjImageColorOverlay2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chatTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chatTipo2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.rjPanel2.ResumeLayout(false);
            this.rjPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chatFluxo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chatTop)).EndInit();
            this.pnIDs.ResumeLayout(false);
            this.pnIDs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgIDs)).EndInit();
            this.ResumeLayout(false);

        }

        private RJCodeUI_M1.RJControls.RJPanel rjPanel7;
        private RJCodeUI_M1.RJControls.RJDatePicker dataIni;
        private RJCodeUI_M1.RJControls.RJLabel rjLabel2;
        private RJCodeUI_M1.RJControls.RJPanel rjPanel6;
        private RJCodeUI_M1.RJControls.RJLabel rjLabel4;
        private RJCodeUI_M1.RJControls.RJComboBox cboLocais;
        private RJCodeUI_M1.RJControls.RJButton rjButton14;
        private System.Windows.Forms.MaskedTextBox txtHoraIni;
        private RJCodeUI_M1.RJControls.RJLabel rjLabel3;
        private RJCodeUI_M1.RJControls.RJPanel rjPanel1;
        private RJCodeUI_M1.RJControls.RJLabel rjLabel5;
        private System.Windows.Forms.MaskedTextBox txtHoraFin;
        private RJCodeUI_M1.RJControls.RJChart chatTipo;
        private RJCodeUI_M1.RJControls.RJChart chatTipo2;
        private System.Windows.Forms.GroupBox groupBox1;
        private RJCodeUI_M1.RJControls.RJRadioButton rjRadioButton1;
        private RJCodeUI_M1.RJControls.RJRadioButton rbHora;
        private RJCodeUI_M1.RJControls.RJPanel rjPanel2;
        private RJCodeUI_M1.RJControls.RJLabel rjLabel8;
        private RJCodeUI_M1.RJControls.RJLabel lblFluxo;
        private RJCodeUI_M1.RJControls.RJChart chatFluxo;
        private RJCodeUI_M1.RJControls.RJChart chatTop;
        private RJCodeUI_M1.RJControls.RJImageColorOverlay rjImageColorOverlay2;
        private System.Windows.Forms.Label label5;
        private RJCodeUI_M1.RJControls.RJPanel pnIDs;
        private RJCodeUI_M1.RJControls.RJDataGridView dtgIDs;
        private RJCodeUI_M1.RJControls.RJButton btOk;
        private RJCodeUI_M1.RJControls.RJLabel rjLabel1;
        private System.Windows.Forms.MaskedTextBox txtID;
        private RJCodeUI_M1.RJControls.RJCheckBox ckIDs;
    }
}
