namespace KorektaKosztuSprzedazy
{
    partial class SzczegolyForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.zestawienieGrid = new Telvotia.Grid.TworGrid();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.zestawienieGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // zestawienieGrid
            // 
            this.zestawienieGrid.AllowUserToAddRows = false;
            this.zestawienieGrid.AllowUserToDeleteRows = false;
            this.zestawienieGrid.AllowUserToOrderColumns = true;
            this.zestawienieGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zestawienieGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.zestawienieGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zestawienieGrid.Location = new System.Drawing.Point(12, 12);
            this.zestawienieGrid.Name = "zestawienieGrid";
            this.zestawienieGrid.ReadOnly = true;
            this.zestawienieGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.zestawienieGrid.Size = new System.Drawing.Size(646, 316);
            this.zestawienieGrid.TabIndex = 10;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(583, 334);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Zamknij";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SzczegolyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 369);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.zestawienieGrid);
            this.Name = "SzczegolyForm";
            this.Text = "SzczegolyForm";
            this.Load += new System.EventHandler(this.SzczegolyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.zestawienieGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telvotia.Grid.TworGrid zestawienieGrid;
        private System.Windows.Forms.Button btnClose;


    }
}
