namespace WinToolkit.Prompts
{
    partial class frmTempManager
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTempManager));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dgTemp = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTemp)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image0");
            this.imageList1.Images.SetKeyName(1, "image1");
            // 
            // dgTemp
            // 
            this.dgTemp.AllowUserToAddRows = false;
            this.dgTemp.AllowUserToDeleteRows = false;
            this.dgTemp.AllowUserToResizeColumns = false;
            this.dgTemp.AllowUserToResizeRows = false;
            this.dgTemp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgTemp.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgTemp.BackgroundColor = System.Drawing.Color.White;
            this.dgTemp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTemp.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgTemp.Location = new System.Drawing.Point(0, 0);
            this.dgTemp.MultiSelect = false;
            this.dgTemp.Name = "dgTemp";
            this.dgTemp.ReadOnly = true;
            this.dgTemp.RowHeadersVisible = false;
            this.dgTemp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgTemp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTemp.Size = new System.Drawing.Size(734, 161);
            this.dgTemp.TabIndex = 2;
            // 
            // frmTempManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 161);
            this.Controls.Add(this.dgTemp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 200);
            this.Name = "frmTempManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Temporary Items";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmTempManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTemp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridView dgTemp;
    }
}
