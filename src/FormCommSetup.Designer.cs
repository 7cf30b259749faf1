namespace VelviTra
{
    partial class FormCommSetup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxDataBits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 10, 12 );
            this.label1.Margin = new System.Windows.Forms.Padding( 3 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 100, 20 );
            this.label1.TabIndex = 0;
            this.label1.Text = "ボーレート";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Items.AddRange( new object[] {
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"} );
            this.comboBoxBaudRate.Location = new System.Drawing.Point( 116, 12 );
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size( 120, 20 );
            this.comboBoxBaudRate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 10, 38 );
            this.label2.Margin = new System.Windows.Forms.Padding( 3 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 100, 20 );
            this.label2.TabIndex = 2;
            this.label2.Text = "パリティ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Items.AddRange( new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"} );
            this.comboBoxParity.Location = new System.Drawing.Point( 116, 38 );
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size( 120, 20 );
            this.comboBoxParity.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point( 10, 64 );
            this.label3.Margin = new System.Windows.Forms.Padding( 3 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 100, 20 );
            this.label3.TabIndex = 4;
            this.label3.Text = "データビット";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxDataBits
            // 
            this.comboBoxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataBits.FormattingEnabled = true;
            this.comboBoxDataBits.Items.AddRange( new object[] {
            "7",
            "8"} );
            this.comboBoxDataBits.Location = new System.Drawing.Point( 116, 64 );
            this.comboBoxDataBits.Name = "comboBoxDataBits";
            this.comboBoxDataBits.Size = new System.Drawing.Size( 120, 20 );
            this.comboBoxDataBits.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point( 10, 90 );
            this.label4.Margin = new System.Windows.Forms.Padding( 3 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 100, 20 );
            this.label4.TabIndex = 6;
            this.label4.Text = "ストップビット";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBits.FormattingEnabled = true;
            this.comboBoxStopBits.Items.AddRange( new object[] {
            "One",
            "Two",
            "OnePointFive"} );
            this.comboBoxStopBits.Location = new System.Drawing.Point( 116, 90 );
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size( 120, 20 );
            this.comboBoxStopBits.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point( 30, 124 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 100, 23 );
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler( this.buttonOK_Click );
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 136, 124 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 100, 23 );
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormCommSetup
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 256, 159 );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonOK );
            this.Controls.Add( this.comboBoxStopBits );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.comboBoxDataBits );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.comboBoxParity );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.comboBoxBaudRate );
            this.Controls.Add( this.label1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCommSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通信設定";
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxDataBits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
