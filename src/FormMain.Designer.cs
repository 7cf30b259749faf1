namespace VelviTra
{
    partial class FormMain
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
            this.comboBoxPorts = new System.Windows.Forms.ComboBox();
            this.buttonSetup = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.checkBoxConnect = new System.Windows.Forms.CheckBox();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.progressBarProgress = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageConfiguration = new System.Windows.Forms.TabPage();
            this.tabPageUpdate = new System.Windows.Forms.TabPage();
            this.userControlConfiguration = new VelviTra.UserControlConfiguration();
            this.userControlUpdate = new VelviTra.UserControlUpdate();
            this.tabControl.SuspendLayout();
            this.tabPageConfiguration.SuspendLayout();
            this.tabPageUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 10, 325 );
            this.label1.Margin = new System.Windows.Forms.Padding( 3 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 100, 20 );
            this.label1.TabIndex = 8;
            this.label1.Text = "通信ポート";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPorts
            // 
            this.comboBoxPorts.FormattingEnabled = true;
            this.comboBoxPorts.Location = new System.Drawing.Point( 116, 325 );
            this.comboBoxPorts.Name = "comboBoxPorts";
            this.comboBoxPorts.Size = new System.Drawing.Size( 120, 20 );
            this.comboBoxPorts.Sorted = true;
            this.comboBoxPorts.TabIndex = 9;
            // 
            // buttonSetup
            // 
            this.buttonSetup.Location = new System.Drawing.Point( 348, 324 );
            this.buttonSetup.Name = "buttonSetup";
            this.buttonSetup.Size = new System.Drawing.Size( 100, 23 );
            this.buttonSetup.TabIndex = 1;
            this.buttonSetup.Text = "通信設定(&S)...";
            this.buttonSetup.UseVisualStyleBackColor = true;
            this.buttonSetup.Click += new System.EventHandler( this.buttonSetup_Click );
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point( 464, 324 );
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size( 100, 23 );
            this.buttonExit.TabIndex = 2;
            this.buttonExit.Text = "終了(&Q)";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler( this.buttonExit_Click );
            // 
            // checkBoxConnect
            // 
            this.checkBoxConnect.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxConnect.AutoCheck = false;
            this.checkBoxConnect.Location = new System.Drawing.Point( 242, 324 );
            this.checkBoxConnect.Name = "checkBoxConnect";
            this.checkBoxConnect.Size = new System.Drawing.Size( 100, 23 );
            this.checkBoxConnect.TabIndex = 0;
            this.checkBoxConnect.Text = "接続(&C)";
            this.checkBoxConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxConnect.UseVisualStyleBackColor = true;
            this.checkBoxConnect.Click += new System.EventHandler( this.checkBoxConnect_Click );
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point( 116, 297 );
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size( 448, 19 );
            this.textBoxStatus.TabIndex = 7;
            // 
            // progressBarProgress
            // 
            this.progressBarProgress.Location = new System.Drawing.Point( 116, 270 );
            this.progressBarProgress.Name = "progressBarProgress";
            this.progressBarProgress.Size = new System.Drawing.Size( 448, 20 );
            this.progressBarProgress.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point( 10, 270 );
            this.label5.Margin = new System.Windows.Forms.Padding( 3 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 100, 20 );
            this.label5.TabIndex = 4;
            this.label5.Text = "経過";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 10, 296 );
            this.label2.Margin = new System.Windows.Forms.Padding( 3 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 100, 20 );
            this.label2.TabIndex = 6;
            this.label2.Text = "ステータス";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add( this.tabPageConfiguration );
            this.tabControl.Controls.Add( this.tabPageUpdate );
            this.tabControl.Location = new System.Drawing.Point( 12, 12 );
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size( 556, 253 );
            this.tabControl.TabIndex = 3;
            // 
            // tabPageConfiguration
            // 
            this.tabPageConfiguration.Controls.Add( this.userControlConfiguration );
            this.tabPageConfiguration.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageConfiguration.Name = "tabPageConfiguration";
            this.tabPageConfiguration.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageConfiguration.Size = new System.Drawing.Size( 548, 227 );
            this.tabPageConfiguration.TabIndex = 0;
            this.tabPageConfiguration.Text = "機能設定";
            this.tabPageConfiguration.UseVisualStyleBackColor = true;
            // 
            // tabPageUpdate
            // 
            this.tabPageUpdate.Controls.Add( this.userControlUpdate );
            this.tabPageUpdate.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageUpdate.Name = "tabPageUpdate";
            this.tabPageUpdate.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageUpdate.Size = new System.Drawing.Size( 548, 227 );
            this.tabPageUpdate.TabIndex = 1;
            this.tabPageUpdate.Text = "アップデート";
            this.tabPageUpdate.UseVisualStyleBackColor = true;
            // 
            // userControlConfiguration
            // 
            this.userControlConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlConfiguration.Location = new System.Drawing.Point( 6, 6 );
            this.userControlConfiguration.Name = "userControlConfiguration";
            this.userControlConfiguration.Size = new System.Drawing.Size( 536, 215 );
            this.userControlConfiguration.TabIndex = 0;
            // 
            // userControlUpdate
            // 
            this.userControlUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlUpdate.Location = new System.Drawing.Point( 7, 7 );
            this.userControlUpdate.Name = "userControlUpdate";
            this.userControlUpdate.Size = new System.Drawing.Size( 536, 215 );
            this.userControlUpdate.TabIndex = 0;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 580, 357 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.progressBarProgress );
            this.Controls.Add( this.textBoxStatus );
            this.Controls.Add( this.checkBoxConnect );
            this.Controls.Add( this.buttonExit );
            this.Controls.Add( this.buttonSetup );
            this.Controls.Add( this.comboBoxPorts );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.tabControl );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "VelviTra";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormMain_FormClosing );
            this.Load += new System.EventHandler( this.FormMain_Load );
            this.tabControl.ResumeLayout( false );
            this.tabPageConfiguration.ResumeLayout( false );
            this.tabPageUpdate.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxPorts;
        private System.Windows.Forms.Button buttonSetup;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.CheckBox checkBoxConnect;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.ProgressBar progressBarProgress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageConfiguration;
        private UserControlConfiguration userControlConfiguration;
        private System.Windows.Forms.TabPage tabPageUpdate;
        private UserControlUpdate userControlUpdate;
    }
}
