namespace JALBELIO {
    
    
    /// <summary>
    /// Summary description for Shoufeishu9.
    /// </summary>
    partial class Shoufeishu9 {
        
        #region ActiveReport Designer generated code
        
        private DataDynamics.ActiveReports.Detail detail;
        
        private System.ComponentModel.Container components;
        
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.detail = new DataDynamics.ActiveReports.Detail();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 2F;
            this.detail.Name = "detail";
            // 
            // Shoufeishu9
            // 
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.Sections.Add(this.detail);
        }
        #endregion
        
        #endregion
    }
}
