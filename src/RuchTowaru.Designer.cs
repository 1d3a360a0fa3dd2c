namespace SprzedazWOkresachTS
{
    partial class RuchTowaru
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuchTowaru));
            this.porownGrid = new Tworsoft.Grid.TworGrid();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTytul = new System.Windows.Forms.Label();
            this.lblTytul2 = new System.Windows.Forms.Label();
            this.lblCopy = new System.Windows.Forms.LinkLabel();
            this.lblDokumentMagazynowy = new System.Windows.Forms.LinkLabel();
            this.lblDokumentHandlowy = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.porownGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // porownGrid
            // 
            this.porownGrid.AllowUserToAddRows = false;
            this.porownGrid.AllowUserToDeleteRows = false;
            this.porownGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.porownGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.porownGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.porownGrid.Location = new System.Drawing.Point(12, 51);
            this.porownGrid.Name = "porownGrid";
            this.porownGrid.ReadOnly = true;
            this.porownGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.porownGrid.Size = new System.Drawing.Size(721, 328);
            this.porownGrid.TabIndex = 21;
            this.porownGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.porownGrid_CellDoubleClick);
            this.porownGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.porownGrid_ColumnWidthChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(658, 385);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "Zamknij";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTytul
            // 
            this.lblTytul.AutoSize = true;
            this.lblTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTytul.Location = new System.Drawing.Point(12, 13);
            this.lblTytul.Name = "lblTytul";
            this.lblTytul.Size = new System.Drawing.Size(41, 13);
            this.lblTytul.TabIndex = 30;
            this.lblTytul.Text = "label1";
            // 
            // lblTytul2
            // 
            this.lblTytul2.AutoSize = true;
            this.lblTytul2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTytul2.Location = new System.Drawing.Point(12, 35);
            this.lblTytul2.Name = "lblTytul2";
            this.lblTytul2.Size = new System.Drawing.Size(41, 13);
            this.lblTytul2.TabIndex = 31;
            this.lblTytul2.Text = "label2";
            // 
            // lblCopy
            // 
            this.lblCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopy.AutoSize = true;
            this.lblCopy.Location = new System.Drawing.Point(12, 390);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(97, 13);
            this.lblCopy.TabIndex = 32;
            this.lblCopy.TabStop = true;
            this.lblCopy.Text = "Kopiuj do schowka";
            this.lblCopy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCopy_LinkClicked);
            // 
            // lblDokumentMagazynowy
            // 
            this.lblDokumentMagazynowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDokumentMagazynowy.AutoSize = true;
            this.lblDokumentMagazynowy.Location = new System.Drawing.Point(200, 390);
            this.lblDokumentMagazynowy.Name = "lblDokumentMagazynowy";
            this.lblDokumentMagazynowy.Size = new System.Drawing.Size(151, 13);
            this.lblDokumentMagazynowy.TabIndex = 33;
            this.lblDokumentMagazynowy.TabStop = true;
            this.lblDokumentMagazynowy.Text = "Pokaż dokument magazynowy";
            this.lblDokumentMagazynowy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDokumentMagazynowy_LinkClicked);
            // 
            // lblDokumentHandlowy
            // 
            this.lblDokumentHandlowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDokumentHandlowy.AutoSize = true;
            this.lblDokumentHandlowy.Location = new System.Drawing.Point(388, 390);
            this.lblDokumentHandlowy.Name = "lblDokumentHandlowy";
            this.lblDokumentHandlowy.Size = new System.Drawing.Size(135, 13);
            this.lblDokumentHandlowy.TabIndex = 34;
            this.lblDokumentHandlowy.TabStop = true;
            this.lblDokumentHandlowy.Text = "Pokaż dokument handlowy";
            this.lblDokumentHandlowy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDokumentHandlowy_LinkClicked);
            // 
            // RuchTowaru
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 420);
            this.Controls.Add(this.lblDokumentHandlowy);
            this.Controls.Add(this.lblDokumentMagazynowy);
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.lblTytul2);
            this.Controls.Add(this.lblTytul);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.porownGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RuchTowaru";
            this.Text = "Ruch towaru";
            this.Load += new System.EventHandler(this.RuchTowaru_Load);
            ((System.ComponentModel.ISupportInitialize)(this.porownGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Tworsoft.Grid.TworGrid porownGrid;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTytul;
        private System.Windows.Forms.Label lblTytul2;
        private System.Windows.Forms.LinkLabel lblCopy;
        private System.Windows.Forms.LinkLabel lblDokumentMagazynowy;
        private System.Windows.Forms.LinkLabel lblDokumentHandlowy;
    }
}
