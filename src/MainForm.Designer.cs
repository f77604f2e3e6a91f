namespace NZSDK_CSharpSample
{
    partial class MainForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.lblSdkKind = new System.Windows.Forms.Label();
            this.cboSdkKind = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblLoginId = new System.Windows.Forms.Label();
            this.txtLoginId = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.butConnect = new System.Windows.Forms.Button();
            this.butDisconnect = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageLive = new System.Windows.Forms.TabPage();
            this.tabPagePlayback = new System.Windows.Forms.TabPage();
            this.pageNZSdkLive1 = new NZSDK_CSharpSample.PageNZSdkLive();
            this.pageNZSdkPlayback1 = new NZSDK_CSharpSample.PageNZSdkPlayback();
            this.tabControl1.SuspendLayout();
            this.tabPageLive.SuspendLayout();
            this.tabPagePlayback.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSdkKind
            // 
            this.lblSdkKind.AutoSize = true;
            this.lblSdkKind.Location = new System.Drawing.Point(12, 15);
            this.lblSdkKind.Name = "lblSdkKind";
            this.lblSdkKind.Size = new System.Drawing.Size(37, 14);
            this.lblSdkKind.TabIndex = 0;
            this.lblSdkKind.Text = "SDK : ";
            // 
            // cboSdkKind
            // 
            this.cboSdkKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSdkKind.FormattingEnabled = true;
            this.cboSdkKind.Location = new System.Drawing.Point(55, 12);
            this.cboSdkKind.Name = "cboSdkKind";
            this.cboSdkKind.Size = new System.Drawing.Size(70, 22);
            this.cboSdkKind.TabIndex = 1;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(135, 15);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(60, 14);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address : ";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(197, 12);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(90, 22);
            this.txtAddress.TabIndex = 3;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(293, 15);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(40, 14);
            this.lblPort.TabIndex = 4;
            this.lblPort.Text = "Port : ";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(333, 12);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(45, 22);
            this.txtPort.TabIndex = 5;
            // 
            // lblLoginId
            // 
            this.lblLoginId.AutoSize = true;
            this.lblLoginId.Location = new System.Drawing.Point(384, 15);
            this.lblLoginId.Name = "lblLoginId";
            this.lblLoginId.Size = new System.Drawing.Size(25, 14);
            this.lblLoginId.TabIndex = 6;
            this.lblLoginId.Text = "ID : ";
            // 
            // txtLoginId
            // 
            this.txtLoginId.Location = new System.Drawing.Point(410, 12);
            this.txtLoginId.Name = "txtLoginId";
            this.txtLoginId.Size = new System.Drawing.Size(60, 22);
            this.txtLoginId.TabIndex = 7;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(476, 15);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(30, 14);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "PW : ";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(506, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(60, 22);
            this.txtPassword.TabIndex = 9;
            // 
            // butConnect
            // 
            this.butConnect.Location = new System.Drawing.Point(572, 11);
            this.butConnect.Name = "butConnect";
            this.butConnect.Size = new System.Drawing.Size(75, 23);
            this.butConnect.TabIndex = 10;
            this.butConnect.Text = "Connect";
            this.butConnect.UseVisualStyleBackColor = true;
            this.butConnect.Click += new System.EventHandler(this.butConnect_Click);
            // 
            // butDisconnect
            // 
            this.butDisconnect.Enabled = false;
            this.butDisconnect.Location = new System.Drawing.Point(651, 11);
            this.butDisconnect.Name = "butDisconnect";
            this.butDisconnect.Size = new System.Drawing.Size(75, 23);
            this.butDisconnect.TabIndex = 11;
            this.butDisconnect.Text = "Disconnect";
            this.butDisconnect.UseVisualStyleBackColor = true;
            this.butDisconnect.Click += new System.EventHandler(this.butDisconnect_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageLive);
            this.tabControl1.Controls.Add(this.tabPagePlayback);
            this.tabControl1.Location = new System.Drawing.Point(12, 44);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(708, 415);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPageLive
            // 
            this.tabPageLive.Controls.Add(this.pageNZSdkLive1);
            this.tabPageLive.Location = new System.Drawing.Point(4, 23);
            this.tabPageLive.Name = "tabPageLive";
            this.tabPageLive.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLive.Size = new System.Drawing.Size(700, 388);
            this.tabPageLive.TabIndex = 0;
            this.tabPageLive.Text = "Live";
            this.tabPageLive.UseVisualStyleBackColor = true;
            // 
            // pageNZSdkLive1
            // 
            this.pageNZSdkLive1.Enabled = false;
            this.pageNZSdkLive1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageNZSdkLive1.Location = new System.Drawing.Point(3, 3);
            this.pageNZSdkLive1.Name = "pageNZSdkLive1";
            this.pageNZSdkLive1.Size = new System.Drawing.Size(692, 382);
            this.pageNZSdkLive1.TabIndex = 0;
            // 
            // tabPagePlayback
            // 
            this.tabPagePlayback.Controls.Add(this.pageNZSdkPlayback1);
            this.tabPagePlayback.Location = new System.Drawing.Point(4, 23);
            this.tabPagePlayback.Name = "tabPagePlayback";
            this.tabPagePlayback.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePlayback.Size = new System.Drawing.Size(700, 388);
            this.tabPagePlayback.TabIndex = 1;
            this.tabPagePlayback.Text = "Playback";
            this.tabPagePlayback.UseVisualStyleBackColor = true;
            // 
            // pageNZSdkPlayback1
            // 
            this.pageNZSdkPlayback1.Enabled = false;
            this.pageNZSdkPlayback1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageNZSdkPlayback1.Location = new System.Drawing.Point(3, 3);
            this.pageNZSdkPlayback1.Name = "pageNZSdkPlayback1";
            this.pageNZSdkPlayback1.Size = new System.Drawing.Size(692, 382);
            this.pageNZSdkPlayback1.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(738, 471);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.butDisconnect);
            this.Controls.Add(this.butConnect);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtLoginId);
            this.Controls.Add(this.lblLoginId);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cboSdkKind);
            this.Controls.Add(this.lblSdkKind);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "MainForm";
            this.Text = "NZSDK_CSharpSample";
            this.tabControl1.ResumeLayout(false);
            this.tabPageLive.ResumeLayout(false);
            this.tabPagePlayback.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSdkKind;
        private System.Windows.Forms.ComboBox cboSdkKind;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblLoginId;
        private System.Windows.Forms.TextBox txtLoginId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button butConnect;
        private System.Windows.Forms.Button butDisconnect;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageLive;
        private System.Windows.Forms.TabPage tabPagePlayback;
        private NZSDK_CSharpSample.PageNZSdkLive pageNZSdkLive1;
        private NZSDK_CSharpSample.PageNZSdkPlayback pageNZSdkPlayback1;
    }
}
