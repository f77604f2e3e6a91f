/*
 * Checks MainForm's connect cycle: a connection gives both pages the same SDK object and enables
 * them, disconnect disables them and swaps the buttons, and a failed connect leaves that
 * disconnected state unchanged.
 */
using Xunit;
using System.Windows.Forms;

namespace NZSDK_CSharpSample.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void ConnectHandsOneSdkToBothPagesAndDisconnectDisablesThem()
        {
            Ui.Run(form =>
            {
                var live = Ui.Page<PageNZSdkLive>(form);
                var playback = Ui.Page<PageNZSdkPlayback>(form);
                var connect = Ui.Get<Button>(form, "butConnect");
                var disconnect = Ui.Get<Button>(form, "butDisconnect");

                Ui.Connect(form, NZSDK.SDKKinds.RHINO);
                Assert.True(live.Enabled && playback.Enabled);
                Assert.NotNull(live.SDK);
                Assert.Same(live.SDK, playback.SDK);
                Assert.False(connect.Enabled);

                Ui.Click(disconnect);
                Assert.False(live.Enabled || playback.Enabled);
                Assert.True(connect.Enabled);
                Assert.False(disconnect.Enabled);

                Ui.Get<TextBox>(form, "txtAddress").Text = "";
                // With an empty address the connect must show a message, so the pages stay
                // disabled and Connect stays enabled.
                Assert.NotNull(Ui.ClickThroughMessage(form, connect));
                Assert.False(live.Enabled || playback.Enabled);
                Assert.True(connect.Enabled);
            });
        }
    }
}
