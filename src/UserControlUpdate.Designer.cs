namespace VelviTra
{
    partial class UserControlUpdate
    {
        /// <summary>
        /// 必要なデザイナー変数です.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします.
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.openFileDialogFu2 = new System.Windows.Forms.OpenFileDialog();
            this.buttonOpenMot = new System.Windows.Forms.Button();
            this.openFileDialogMot = new System.Windows.Forms.OpenFileDialog();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.buttonSaveFu2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "ファイル";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(433, 19);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(100, 23);
            this.buttonOpen.TabIndex = 0;
            this.buttonOpen.Text = "開く(&O)...";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new System.Drawing.Point(59, 21);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.ReadOnly = true;
            this.textBoxFile.Size = new System.Drawing.Size(368, 19);
            this.textBoxFile.TabIndex = 6;
            this.textBoxFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonWrite
            // 
            this.buttonWrite.Enabled = false;
            this.buttonWrite.Location = new System.Drawing.Point(5, 87);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(528, 23);
            this.buttonWrite.TabIndex = 2;
            this.buttonWrite.Text = "実行(&E)";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // openFileDialogFu2
            // 
            this.openFileDialogFu2.DefaultExt = "fu2";
            this.openFileDialogFu2.Filter = "アップデートモジュール|*.fu2|すべてのファイル|*.*";
            // 
            // buttonOpenMot
            // 
            this.buttonOpenMot.Location = new System.Drawing.Point(333, 150);
            this.buttonOpenMot.Name = "buttonOpenMot";
            this.buttonOpenMot.Size = new System.Drawing.Size(200, 23);
            this.buttonOpenMot.TabIndex = 3;
            this.buttonOpenMot.Text = "motファイルを開く(&M)...";
            this.buttonOpenMot.UseVisualStyleBackColor = true;
            this.buttonOpenMot.Click += new System.EventHandler(this.buttonOpenMot_Click);
            // 
            // openFileDialogMot
            // 
            this.openFileDialogMot.DefaultExt = "mot";
            this.openFileDialogMot.Filter = "motファイル|*.mot|すべてのファイル|*.*";
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(5, 54);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.ReadOnly = true;
            this.textBoxPath.Size = new System.Drawing.Size(528, 19);
            this.textBoxPath.TabIndex = 1;
            // 
            // buttonSaveFu2
            // 
            this.buttonSaveFu2.Location = new System.Drawing.Point(333, 179);
            this.buttonSaveFu2.Name = "buttonSaveFu2";
            this.buttonSaveFu2.Size = new System.Drawing.Size(200, 23);
            this.buttonSaveFu2.TabIndex = 4;
            this.buttonSaveFu2.Text = "fu2ファイルで保存(&F)...";
            this.buttonSaveFu2.UseVisualStyleBackColor = true;
            this.buttonSaveFu2.Click += new System.EventHandler(this.buttonSaveFu2_Click);
            // 
            // UserControlUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonSaveFu2);
            this.Controls.Add(this.buttonOpenMot);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.label1);
            this.Name = "UserControlUpdate";
            this.Size = new System.Drawing.Size(536, 215);
            this.Load += new System.EventHandler(this.UserControlUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.OpenFileDialog openFileDialogFu2;
        private System.Windows.Forms.Button buttonOpenMot;
        private System.Windows.Forms.OpenFileDialog openFileDialogMot;
        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.Button buttonSaveFu2;
    }
}
