namespace KorektaKosztuSprzedazy
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.zestawienieGrid = new Telvotia.Grid.TworGrid();
            this.cbKategoria = new Telvotia.Controls.KategoriaComboBox();
            this.tworLabel3 = new Telvotia.Controls.TworLabel();
            this.tworLabel2 = new Telvotia.Controls.TworLabel();
            this.dtDataDo = new Telvotia.Controls.TworDateTimePicker();
            this.dtDataOd = new Telvotia.Controls.TworDateTimePicker();
            this.tworLabel1 = new Telvotia.Controls.TworLabel();
            this.cbMagazyn = new Telvotia.Controls.MagazynComboBox();
            this.lblMagazyn = new Telvotia.Controls.TworLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnWylicz = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tworLabel4 = new Telvotia.Controls.TworLabel();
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
            this.zestawienieGrid.Location = new System.Drawing.Point(12, 73);
            this.zestawienieGrid.Name = "zestawienieGrid";
            this.zestawienieGrid.ReadOnly = true;
            this.zestawienieGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.zestawienieGrid.Size = new System.Drawing.Size(698, 280);
            this.zestawienieGrid.TabIndex = 9;
            this.zestawienieGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.zestawienieGrid_CellDoubleClick);
            // 
            // cbKategoria
            // 
            this.cbKategoria.DisplayMember = "Caption";
            this.cbKategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKategoria.FormattingEnabled = true;
            this.cbKategoria.Location = new System.Drawing.Point(75, 35);
            this.cbKategoria.Name = "cbKategoria";
            this.cbKategoria.Size = new System.Drawing.Size(190, 21);
            this.cbKategoria.TabIndex = 3;
            // 
            // tworLabel3
            // 
            this.tworLabel3.AutoSize = true;
            this.tworLabel3.Location = new System.Drawing.Point(14, 39);
            this.tworLabel3.Name = "tworLabel3";
            this.tworLabel3.Size = new System.Drawing.Size(55, 13);
            this.tworLabel3.TabIndex = 2;
            this.tworLabel3.Text = "Kategoria:";
            // 
            // tworLabel2
            // 
            this.tworLabel2.AutoSize = true;
            this.tworLabel2.Location = new System.Drawing.Point(472, 15);
            this.tworLabel2.Name = "tworLabel2";
            this.tworLabel2.Size = new System.Drawing.Size(22, 13);
            this.tworLabel2.TabIndex = 6;
            this.tworLabel2.Text = "do:";
            // 
            // dtDataDo
            // 
            this.dtDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataDo.Location = new System.Drawing.Point(500, 11);
            this.dtDataDo.Name = "dtDataDo";
            this.dtDataDo.Size = new System.Drawing.Size(81, 20);
            this.dtDataDo.TabIndex = 7;
            // 
            // dtDataOd
            // 
            this.dtDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataOd.Location = new System.Drawing.Point(385, 12);
            this.dtDataOd.Name = "dtDataOd";
            this.dtDataOd.Size = new System.Drawing.Size(81, 20);
            this.dtDataOd.TabIndex = 5;
            // 
            // tworLabel1
            // 
            this.tworLabel1.AutoSize = true;
            this.tworLabel1.Location = new System.Drawing.Point(271, 15);
            this.tworLabel1.Name = "tworLabel1";
            this.tworLabel1.Size = new System.Drawing.Size(108, 13);
            this.tworLabel1.TabIndex = 4;
            this.tworLabel1.Text = "Data wystawienia od:";
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.DisplayMember = "Caption";
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(75, 12);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(190, 21);
            this.cbMagazyn.TabIndex = 1;
            // 
            // lblMagazyn
            // 
            this.lblMagazyn.AutoSize = true;
            this.lblMagazyn.Location = new System.Drawing.Point(14, 15);
            this.lblMagazyn.Name = "lblMagazyn";
            this.lblMagazyn.Size = new System.Drawing.Size(53, 13);
            this.lblMagazyn.TabIndex = 0;
            this.lblMagazyn.Text = "Magazyn:";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(635, 359);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Zakończ";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnWylicz
            // 
            this.btnWylicz.Location = new System.Drawing.Point(506, 37);
            this.btnWylicz.Name = "btnWylicz";
            this.btnWylicz.Size = new System.Drawing.Size(75, 23);
            this.btnWylicz.TabIndex = 8;
            this.btnWylicz.Text = "Wylicz";
            this.btnWylicz.UseVisualStyleBackColor = true;
            this.btnWylicz.Click += new System.EventHandler(this.btnWylicz_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(14, 364);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(64, 13);
            this.linkLabel1.TabIndex = 11;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Połączenie:";
            // 
            // tworLabel4
            // 
            this.tworLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tworLabel4.AutoSize = true;
            this.tworLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tworLabel4.Location = new System.Drawing.Point(84, 364);
            this.tworLabel4.Name = "tworLabel4";
            this.tworLabel4.Size = new System.Drawing.Size(40, 13);
            this.tworLabel4.TabIndex = 12;
            this.tworLabel4.Text = "(brak)";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 394);
            this.Controls.Add(this.tworLabel4);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btnWylicz);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cbKategoria);
            this.Controls.Add(this.tworLabel3);
            this.Controls.Add(this.tworLabel2);
            this.Controls.Add(this.dtDataDo);
            this.Controls.Add(this.dtDataOd);
            this.Controls.Add(this.tworLabel1);
            this.Controls.Add(this.cbMagazyn);
            this.Controls.Add(this.lblMagazyn);
            this.Controls.Add(this.zestawienieGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Korekty kosztów sprzedaży";
            ((System.ComponentModel.ISupportInitialize)(this.zestawienieGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telvotia.Grid.TworGrid zestawienieGrid;
        private Telvotia.Controls.KategoriaComboBox cbKategoria;
        private Telvotia.Controls.TworLabel tworLabel3;
        private Telvotia.Controls.TworLabel tworLabel2;
        private Telvotia.Controls.TworDateTimePicker dtDataDo;
        private Telvotia.Controls.TworDateTimePicker dtDataOd;
        private Telvotia.Controls.TworLabel tworLabel1;
        private Telvotia.Controls.MagazynComboBox cbMagazyn;
        private Telvotia.Controls.TworLabel lblMagazyn;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnWylicz;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Telvotia.Controls.TworLabel tworLabel4;
    }
}
