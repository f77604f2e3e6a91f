/*
 * NZSDK 예제 메인 폼
 *
 * File Name : MainForm.cs
 */

using System;
using System.Windows.Forms;

namespace NZSDK_CSharpSample
{
    /// <summary>
    /// 장비 접속 후 라이브, 플레이백 페이지에 NZSDK 객체를 넘겨주는 메인 폼
    /// </summary>
    public partial class MainForm : Form
    {
        private NZSDK sdk;

        /// <summary>
        /// 생성자
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            this.cboSdkKind.DataSource = Enum.GetValues(typeof(NZSDK.SDKKinds));
        }

        /// <summary>
        /// Closing the window while connected disconnects first, so no stream thread is left
        /// running.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.sdk != null)
                this.Disconnect();

            base.OnFormClosing(e);
        }

        /// <summary>
        /// 접속 버튼 클릭
        /// </summary>
        private void butConnect_Click(object sender, EventArgs e)
        {
            NZSDK newSdk = new NZSDK((NZSDK.SDKKinds)this.cboSdkKind.SelectedItem);

            if (!newSdk.IsCreated)
            {
                MessageBox.Show(this, "NZSDK.dll could not be loaded.", this.Text);
                newSdk.Dispose();
                return;
            }

            if (!newSdk.Connect(this.txtAddress.Text, this.txtPort.Text, this.txtLoginId.Text, this.txtPassword.Text))
            {
                MessageBox.Show(this, "The connection failed.", this.Text);
                newSdk.Dispose();
                return;
            }

            this.sdk = newSdk;
            this.pageNZSdkLive1.SDK = this.sdk;
            this.pageNZSdkPlayback1.SDK = this.sdk;
            this.pageNZSdkLive1.Enabled = true;
            this.pageNZSdkPlayback1.Enabled = true;

            this.butConnect.Enabled = false;
            this.butDisconnect.Enabled = true;
        }

        /// <summary>
        /// 접속 해제 버튼 클릭
        /// </summary>
        private void butDisconnect_Click(object sender, EventArgs e)
        {
            this.Disconnect();
        }

        /// <summary>
        /// The pages close first, ending their stream threads, then the SDK disconnects and frees
        /// the library.
        /// </summary>
        private void Disconnect()
        {
            this.pageNZSdkLive1.Close();
            this.pageNZSdkPlayback1.Close();

            this.sdk.Dispose();
            this.sdk = null;

            this.pageNZSdkLive1.Enabled = false;
            this.pageNZSdkPlayback1.Enabled = false;

            this.butConnect.Enabled = true;
            this.butDisconnect.Enabled = false;
        }
    }
}
