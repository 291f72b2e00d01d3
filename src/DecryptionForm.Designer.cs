namespace Stego_App
{
    partial class DecryptionForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecryptionForm));
            this.queenbee = new System.ComponentModel.BackgroundWorker();
            this.btnLoadKey = new System.Windows.Forms.Button();
            this.tbKeyFile = new System.Windows.Forms.TextBox();
            this.btnLoadStego = new System.Windows.Forms.Button();
            this.tbStego = new System.Windows.Forms.TextBox();
            this.btnDecrypt = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.keyfiledialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // btnLoadKey
            // 
            this.btnLoadKey.Location = new System.Drawing.Point(12, 38);
            this.btnLoadKey.Name = "btnLoadKey";
            this.btnLoadKey.Size = new System.Drawing.Size(84, 23);
            this.btnLoadKey.TabIndex = 0;
            this.btnLoadKey.Text = "Load Key File";
            this.btnLoadKey.UseVisualStyleBackColor = true;
            this.btnLoadKey.Click += new System.EventHandler(this.btnLoadKey_Click);
            // 
            // tbKeyFile
            // 
            this.tbKeyFile.Location = new System.Drawing.Point(12, 12);
            this.tbKeyFile.Name = "tbKeyFile";
            this.tbKeyFile.Size = new System.Drawing.Size(280, 20);
            this.tbKeyFile.TabIndex = 1;
            // 
            // btnLoadStego
            // 
            this.btnLoadStego.Location = new System.Drawing.Point(12, 93);
            this.btnLoadStego.Name = "btnLoadStego";
            this.btnLoadStego.Size = new System.Drawing.Size(84, 23);
            this.btnLoadStego.TabIndex = 0;
            this.btnLoadStego.Text = "Load Stego";
            this.btnLoadStego.UseVisualStyleBackColor = true;
            this.btnLoadStego.Click += new System.EventHandler(this.btnLoadStego_Click);
            // 
            // tbStego
            // 
            this.tbStego.Location = new System.Drawing.Point(12, 67);
            this.tbStego.Name = "tbStego";
            this.tbStego.Size = new System.Drawing.Size(280, 20);
            this.tbStego.TabIndex = 1;
            // 
            // btnDecrypt
            // 
            this.btnDecrypt.Location = new System.Drawing.Point(229, 93);
            this.btnDecrypt.Name = "btnDecrypt";
            this.btnDecrypt.Size = new System.Drawing.Size(63, 59);
            this.btnDecrypt.TabIndex = 0;
            this.btnDecrypt.Text = "Decrypt";
            this.btnDecrypt.UseVisualStyleBackColor = true;
            this.btnDecrypt.Click += new System.EventHandler(this.btnDecrypt_Click);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(12, 134);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(40, 13);
            this.lblResult.TabIndex = 2;
            this.lblResult.Text = "Result:";
            // 
            // keyfiledialog
            // 
            this.keyfiledialog.Filter = "Renbemex Key File|*.giro";
            // 
            // DecryptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 159);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.tbStego);
            this.Controls.Add(this.btnDecrypt);
            this.Controls.Add(this.btnLoadStego);
            this.Controls.Add(this.tbKeyFile);
            this.Controls.Add(this.btnLoadKey);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DecryptionForm";
            this.Text = "Decryption Form";
            this.Load += new System.EventHandler(this.DecryptionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.BackgroundWorker queenbee;
        private System.Windows.Forms.Button btnLoadKey;
        private System.Windows.Forms.TextBox tbKeyFile;
        private System.Windows.Forms.Button btnLoadStego;
        private System.Windows.Forms.TextBox tbStego;
        private System.Windows.Forms.Button btnDecrypt;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.OpenFileDialog keyfiledialog;
    }
}
