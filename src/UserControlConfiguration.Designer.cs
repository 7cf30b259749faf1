namespace VelviTra
{
    partial class UserControlConfiguration
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonGet = new System.Windows.Forms.Button();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.comboBoxEdition = new System.Windows.Forms.ComboBox();
            this.comboBoxBitRate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxDataBits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxCommErrorAutoClear = new System.Windows.Forms.CheckBox();
            this.checkBoxRtsFlowControl = new System.Windows.Forms.CheckBox();
            this.checkBoxFileErrorAutoClear = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxGrade = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(433, 189);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(100, 23);
            this.buttonSet.TabIndex = 1;
            this.buttonSet.Text = "書き込み(&W)";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonGet
            // 
            this.buttonGet.Location = new System.Drawing.Point(327, 189);
            this.buttonGet.Name = "buttonGet";
            this.buttonGet.Size = new System.Drawing.Size(100, 23);
            this.buttonGet.TabIndex = 0;
            this.buttonGet.Text = "読み込み(&R)";
            this.buttonGet.UseVisualStyleBackColor = true;
            this.buttonGet.Click += new System.EventHandler(this.buttonGet_Click);
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new System.Drawing.Point(413, 164);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.Size = new System.Drawing.Size(120, 19);
            this.textBoxValue.TabIndex = 16;
            // 
            // comboBoxEdition
            // 
            this.comboBoxEdition.FormattingEnabled = true;
            this.comboBoxEdition.Items.AddRange(new object[] {
            "スクリプト版",
            "コマンド版"});
            this.comboBoxEdition.Location = new System.Drawing.Point(109, 3);
            this.comboBoxEdition.Name = "comboBoxEdition";
            this.comboBoxEdition.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEdition.TabIndex = 3;
            // 
            // comboBoxBitRate
            // 
            this.comboBoxBitRate.FormattingEnabled = true;
            this.comboBoxBitRate.Items.AddRange(new object[] {
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.comboBoxBitRate.Location = new System.Drawing.Point(109, 29);
            this.comboBoxBitRate.Name = "comboBoxBitRate";
            this.comboBoxBitRate.Size = new System.Drawing.Size(120, 20);
            this.comboBoxBitRate.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "機能";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 29);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "ビットレート";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(235, 29);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(224, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "ディップスイッチ1～3がすべてONのとき有効。";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxDataBits
            // 
            this.comboBoxDataBits.FormattingEnabled = true;
            this.comboBoxDataBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBoxDataBits.Location = new System.Drawing.Point(109, 55);
            this.comboBoxDataBits.Name = "comboBoxDataBits";
            this.comboBoxDataBits.Size = new System.Drawing.Size(120, 20);
            this.comboBoxDataBits.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 55);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "データビット";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.FormattingEnabled = true;
            this.comboBoxStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBoxStopBits.Location = new System.Drawing.Point(109, 81);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(120, 20);
            this.comboBoxStopBits.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 81);
            this.label5.Margin = new System.Windows.Forms.Padding(3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "ストップビット";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxCommErrorAutoClear
            // 
            this.checkBoxCommErrorAutoClear.Location = new System.Drawing.Point(109, 133);
            this.checkBoxCommErrorAutoClear.Name = "checkBoxCommErrorAutoClear";
            this.checkBoxCommErrorAutoClear.Size = new System.Drawing.Size(192, 20);
            this.checkBoxCommErrorAutoClear.TabIndex = 14;
            this.checkBoxCommErrorAutoClear.Text = "通信エラー自動クリア";
            this.checkBoxCommErrorAutoClear.UseVisualStyleBackColor = true;
            // 
            // checkBoxRtsFlowControl
            // 
            this.checkBoxRtsFlowControl.Location = new System.Drawing.Point(109, 107);
            this.checkBoxRtsFlowControl.Name = "checkBoxRtsFlowControl";
            this.checkBoxRtsFlowControl.Size = new System.Drawing.Size(161, 20);
            this.checkBoxRtsFlowControl.TabIndex = 13;
            this.checkBoxRtsFlowControl.Text = "RTSによるフロー制御";
            this.checkBoxRtsFlowControl.UseVisualStyleBackColor = true;
            // 
            // checkBoxFileErrorAutoClear
            // 
            this.checkBoxFileErrorAutoClear.Location = new System.Drawing.Point(109, 159);
            this.checkBoxFileErrorAutoClear.Name = "checkBoxFileErrorAutoClear";
            this.checkBoxFileErrorAutoClear.Size = new System.Drawing.Size(192, 20);
            this.checkBoxFileErrorAutoClear.TabIndex = 15;
            this.checkBoxFileErrorAutoClear.Text = "ファイルアクセスエラー";
            this.checkBoxFileErrorAutoClear.UseVisualStyleBackColor = true;
            this.checkBoxFileErrorAutoClear.Visible = false;
            // 
            // label6
            // 
            this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Location = new System.Drawing.Point(235, 55);
            this.label6.Margin = new System.Windows.Forms.Padding(3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(224, 20);
            this.label6.TabIndex = 9;
            this.label6.Text = "ディップスイッチ6がONのとき有効。";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Location = new System.Drawing.Point(235, 81);
            this.label7.Margin = new System.Windows.Forms.Padding(3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(224, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "ディップスイッチ6がONのとき有効。";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxGrade
            // 
            this.comboBoxGrade.FormattingEnabled = true;
            this.comboBoxGrade.Items.AddRange(new object[] {
            "ベーシック版",
            "アドバンスト版"});
            this.comboBoxGrade.Location = new System.Drawing.Point(109, 191);
            this.comboBoxGrade.Name = "comboBoxGrade";
            this.comboBoxGrade.Size = new System.Drawing.Size(120, 20);
            this.comboBoxGrade.TabIndex = 18;
            this.comboBoxGrade.SelectionChangeCommitted += new System.EventHandler(this.comboBoxGrade_SelectionChangeCommitted);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 191);
            this.label8.Margin = new System.Windows.Forms.Padding(3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.TabIndex = 17;
            this.label8.Text = "機種";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UserControlConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxRtsFlowControl);
            this.Controls.Add(this.checkBoxFileErrorAutoClear);
            this.Controls.Add(this.checkBoxCommErrorAutoClear);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxGrade);
            this.Controls.Add(this.comboBoxStopBits);
            this.Controls.Add(this.comboBoxDataBits);
            this.Controls.Add(this.comboBoxBitRate);
            this.Controls.Add(this.comboBoxEdition);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.buttonGet);
            this.Controls.Add(this.buttonSet);
            this.Name = "UserControlConfiguration";
            this.Size = new System.Drawing.Size(536, 215);
            this.Load += new System.EventHandler(this.UserControlConfiguration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonGet;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.ComboBox comboBoxEdition;
        private System.Windows.Forms.ComboBox comboBoxBitRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxDataBits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxCommErrorAutoClear;
        private System.Windows.Forms.CheckBox checkBoxRtsFlowControl;
        private System.Windows.Forms.CheckBox checkBoxFileErrorAutoClear;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxGrade;
        private System.Windows.Forms.Label label8;
    }
}
