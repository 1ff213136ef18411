namespace ProgramadorBBB
{
    partial class FrmAneisPlanosEspecial
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmAneisPlanosEspecial
            // 
            this.Name = "FrmAneisPlanosEspecial";
            this.Text = "FrmAneisPlanosEspecial";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
