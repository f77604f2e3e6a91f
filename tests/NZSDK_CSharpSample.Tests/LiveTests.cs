/*
 * Drives the live page of MainForm through its own controls and checks what it shows: the stream
 * format and event text, the Open and Close button states, PTZ moves, presets and tours, position
 * ranges, talk and wave sending, and the device ids kept in settings. Each test connects with one
 * SDK kind and opens a channel through Open, so the page's click handlers do the work. GetPosition
 * and SetPosition go through the page's text boxes, not the SDK. Two tests block the UI thread on
 * purpose, to check that Close does not wait on the stream thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NZSDK_CSharpSample.Tests
{
    public class LiveTests
    {
        /// <summary>
        /// Open fills the page's boxes before pressing Open. The events flag turns on both audio
        /// and events. The high flag picks the high stream, which the tests expect to report 1920 x
        /// 1080, where the other stream reports 640 x 360.
        /// </summary>
        static PageNZSdkLive Open(MainForm form, NZSDK.SDKKinds kind, string channel, bool high = false, bool events = false)
        {
            Ui.Connect(form, kind);
            var page = Ui.Page<PageNZSdkLive>(form);
            Ui.Get<TextBox>(page, "txtDeviceID").Text = channel;
            Ui.Get<CheckBox>(page, "chkHighStream").Checked = high;
            Ui.Get<CheckBox>(page, "chkAudio").Checked = events;
            Ui.Get<CheckBox>(page, "chkEvent").Checked = events;
            Ui.Click(Ui.Get<Button>(page, "butOpen"));
            return page;
        }

        static double[] GetPosition(PageNZSdkLive page)
        {
            Ui.Click(Ui.Get<Button>(page, "butGetPosition"));
            // Reads back pan, tilt and zoom in that order. double.Parse uses the current culture,
            // so the page must write these numbers in that culture.
            return new[] { "txtPositionPanR", "txtPositionTiltR", "txtPositionZoomR" }.Select(n => double.Parse(Ui.Get<TextBox>(page, n).Text)).ToArray();
        }

        static void SetPosition(PageNZSdkLive page, string pan, string tilt, string zoom)
        {
            // The W boxes hold values to send and the R boxes hold values read back, so
            // SetPosition and GetPosition never share a box.
            Ui.Get<TextBox>(page, "txtPositionPanW").Text = pan;
            Ui.Get<TextBox>(page, "txtPositionTiltW").Text = tilt;
            Ui.Get<TextBox>(page, "txtPositionZoomW").Text = zoom;
            Ui.Click(Ui.Get<Button>(page, "butSetPosition"));
        }

        [Fact]
        public void LiveVideoShowsItsFormatAndEvents()
        {
            Ui.Run(form =>
            {
                var page = Open(form, NZSDK.SDKKinds.RHINO, "1", high: true, events: true);
                var status = Ui.Get<TextBox>(page, "txtStreamStatus");
                var open = Ui.Get<Button>(page, "butOpen");
                // Open stays disabled while a stream is open and comes back only after Close.
                Assert.False(open.Enabled);

                // With events on, the status first shows Motion|Alarm and then Alarm alone once
                // motion clears. Both checks match the whole text, so the event list must be
                // rewritten each time, not appended to.
                Assert.True(Ui.Until(() => status.Text == "Resolution : 1920 x 1080, Codec : H264 , Events : Motion|Alarm"), status.Text);
                Assert.True(Ui.Until(() => status.Text == "Resolution : 1920 x 1080, Codec : H264 , Events : Alarm"), status.Text);

                Ui.Click(Ui.Get<Button>(page, "butClose"));
                Assert.True(open.Enabled);
            });
        }

        [Fact]
        public void CloseReturnsWhileTheStreamThreadWaitsToShowAnEvent()
        {
            Ui.Run(form =>
            {
                var page = Open(form, NZSDK.SDKKinds.RHINO, "1", events: true);
                // motion clears after 2 seconds, and its status update now waits on this busy UI thread
                Thread.Sleep(2500);
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // Close is timed while the UI thread is held past the moment motion clears, so a
                // status update is waiting for that thread. Close must still return within 2000 ms
                // rather than wait for that update.
                Ui.Click(Ui.Get<Button>(page, "butClose"));
                Assert.InRange(watch.ElapsedMilliseconds, 0, 2000);
                // The held update still lands after Close, so the status ends at the low-stream
                // format with Alarm alone.
                Assert.True(Ui.Until(() => Ui.Get<TextBox>(page, "txtStreamStatus").Text == "Resolution : 640 x 360, Codec : H264 , Events : Alarm"));
            });
        }

        [Fact]
        public void NvrLiveStreamComesOnlyThroughItsNrs()
        {
            Ui.Run(form =>
            {
                Ui.Connect(form, NZSDK.SDKKinds.NVR);
                var page = Ui.Page<PageNZSdkLive>(form);
                var status = Ui.Get<TextBox>(page, "txtStreamStatus");
                Ui.Get<TextBox>(page, "txtNrsID").Text = "2";
                Ui.Click(Ui.Get<Button>(page, "butOpen"));
                // NRS 2 does not carry this stream, so the status must stay empty for 1000 ms.
                // Reopening through NRS 1 brings the stream up.
                Assert.False(Ui.Until(() => status.Text != "", 1000));
                Ui.Click(Ui.Get<Button>(page, "butClose"));

                Ui.Get<TextBox>(page, "txtNrsID").Text = "1";
                Ui.Click(Ui.Get<Button>(page, "butOpen"));
                Assert.True(Ui.Until(() => status.Text == "Resolution : 640 x 360, Codec : H264"), status.Text);
            });
        }

        [Fact]
        public void ChannelOutOfRangeLeavesOpenEnabled()
        {
            Ui.Run(form =>
            {
                // Channel 99 is refused: Open stays enabled and no status appears.
                var page = Open(form, NZSDK.SDKKinds.RHINO, "99");
                Assert.True(Ui.Get<Button>(page, "butOpen").Enabled);
                Assert.Equal("", Ui.Get<TextBox>(page, "txtStreamStatus").Text);
            });
        }

        [Fact]
        public void PtzMovesWhileHeldAndKeepsPresetsAndTours()
        {
            Ui.Run(form =>
            {
                var page = Open(form, NZSDK.SDKKinds.RHINO, "1");
                var right = Ui.Get<Button>(page, "butPtzR");
                // Holding the right button for 500 ms turns the pan. The 20 to 100 range allows
                // for timing. The same reading 200 ms after release shows that movement stops on
                // mouse up.
                Ui.MouseDown(right);
                Thread.Sleep(500);
                Ui.MouseUp(right);
                double pan = GetPosition(page)[0];
                Assert.InRange(pan, 20, 100);
                Thread.Sleep(200);
                Assert.Equal(pan, GetPosition(page)[0]);

                var preset = Ui.Get<TextBox>(page, "txtPreset");
                preset.Text = "1";
                // Preset 1 stores the pan reached above, and preset 2 stores pan 200, so the tour
                // has two different pans to alternate between.
                Ui.Click(Ui.Get<Button>(page, "butPresetSet"));
                SetPosition(page, "200", "10", "3");
                preset.Text = "2";
                Ui.Click(Ui.Get<Button>(page, "butPresetSet"));

                preset.Text = "1";
                Ui.Click(Ui.Get<Button>(page, "butPresetMove"));
                Assert.Equal(pan, GetPosition(page)[0]);

                // The tour must reach preset 2 (pan 200) and then come back to preset 1. It is
                // stopped right after that return, and 2100 ms later the pan has not moved again.
                Ui.Click(Ui.Get<Button>(page, "butTourStart"));
                Assert.True(Ui.Until(() => GetPosition(page)[0] == 200));
                Assert.True(Ui.Until(() => GetPosition(page)[0] == pan));
                Ui.Click(Ui.Get<Button>(page, "butTourStop"));
                Thread.Sleep(2100);
                Assert.Equal(pan, GetPosition(page)[0]);
            });
        }

        [Fact]
        public void PositionSpecGetAndSetHoldToTheRanges()
        {
            Ui.Run(form =>
            {
                var page = Open(form, NZSDK.SDKKinds.RHINO, "1");
                Ui.Click(Ui.Get<Button>(page, "butPositionSpec"));
                Assert.Equal("SupportPanTilt=True, SupportZoom=True, Pan=0~360, Tilt=-90~90, Zoom=1~20", Ui.Get<TextBox>(page, "txtPositionSpec").Text);

                SetPosition(page, "10", "20", "5");
                Assert.Equal(new double[] { 10, 20, 5 }, GetPosition(page));
                // Each out-of-range value is clamped to the nearest bound of the spec: pan 400 to
                // 360, tilt -100 to -90, zoom 50 to 20.
                SetPosition(page, "400", "-100", "50");
                Assert.Equal(new double[] { 360, -90, 20 }, GetPosition(page));
            });
        }

        [Fact]
        public void TalkAndWaveKeepEachOtherOut()
        {
            Ui.Run(form =>
            {
                var page = Open(form, NZSDK.SDKKinds.RHINO, "1");
                var talkStart = Ui.Get<Button>(page, "butTalkStart");
                var waveStart = Ui.Get<Button>(page, "butPlayWaveStart");
                Ui.Click(talkStart);
                // While talk runs, both start buttons are disabled, and stopping talk enables both
                // again.
                Assert.False(talkStart.Enabled || waveStart.Enabled);
                Ui.Click(Ui.Get<Button>(page, "butTalkStop"));
                Assert.True(talkStart.Enabled && waveStart.Enabled);

                string wave = Path.GetTempFileName(), text = Path.GetTempFileName();
                try
                {
                    // 8000 Hz, 16 bits, mono: five seconds of silence
                    using (var writer = new BinaryWriter(File.Create(wave)))
                    {
                        // The RIFF size is 36 + 80000: the 36 header bytes that follow the size
                        // field, plus the data bytes. Each char array is written as one byte per
                        // ASCII letter.
                        writer.Write("RIFF".ToCharArray()); writer.Write(36 + 80000); writer.Write("WAVEfmt ".ToCharArray());
                        // The fmt chunk is 16 bytes: PCM format 1, one channel, 8000 samples per
                        // second, and a byte rate of 16000 (8000 x 2 bytes).
                        writer.Write(16); writer.Write((short)1); writer.Write((short)1); writer.Write(8000); writer.Write(16000);
                        // A block align of 2 is one 16-bit mono sample. The data size of 80000 is
                        // five seconds at 16000 bytes per second and matches the zero bytes
                        // written next.
                        writer.Write((short)2); writer.Write((short)16); writer.Write("data".ToCharArray()); writer.Write(80000);
                        writer.Write(new byte[80000]);
                    }
                    File.WriteAllText(text, "not a wave file");

                    Ui.Get<TextBox>(page, "txtAudioFile").Text = wave;
                    Ui.Click(waveStart);
                    Assert.False(waveStart.Enabled);
                    // While a wave is being sent, StartTalk with the same arguments is refused. It
                    // succeeds again once the wave stops.
                    Assert.False(page.SDK.StartTalk(1, 2));
                    Ui.Click(Ui.Get<Button>(page, "butPlayWaveStop"));
                    Assert.True(page.SDK.StartTalk(1, 2));
                    page.SDK.StopTalk(1, 2);

                    // StartSendWave refuses the plain text file and accepts the real wave.
                    Assert.False(page.SDK.StartSendWave(1, 2, text));
                    Assert.True(page.SDK.StartSendWave(1, 2, wave));
                }
                finally
                {
                    // GetTempFileName creates both files on disk, so they are deleted even when an
                    // assertion fails.
                    File.Delete(wave);
                    File.Delete(text);
                }
            });
        }

        [Fact]
        public void OpenRemembersTheIdsAndKeepsTheOtherKindsDefaults()
        {
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("NZSDK_CSharpSample.Properties.Settings").GetProperty("Default").GetValue(null);
            // starts from no saved settings: the user.config of this test assembly is removed
            string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Settings folders sit one level below each folder in local application data, so every
            // folder named after the test assembly is removed. Reload then drops any values
            // already held in memory.
            foreach (string folder in Directory.GetDirectories(local).SelectMany(d => Directory.GetDirectories(d, "NZSDK_CSharpSample.Tests*")))
                Directory.Delete(folder, true);
            settings.Reload();
            // Opening channel 2 on RHINO saves the live ids, and the second Reload reads what that
            // form wrote.
            Ui.Run(form => Open(form, NZSDK.SDKKinds.RHINO, "2"));
            settings.Reload();
            Assert.Equal("2", settings["NZSDK_NrsLiveLastDeviceId"]);
            // The NVR id was never set in this run, yet it must be in the saved file as "1".
            // Settings.Save gets this by setting each property to its own value. The last run
            // checks that the NVR page fills txtNrsID from that value.
            Assert.Equal("1", settings["NZSDK_NvrLiveLastDeviceId"]);
            Ui.Run(form =>
            {
                Ui.Connect(form, NZSDK.SDKKinds.NVR);
                Assert.Equal("1", Ui.Get<TextBox>(Ui.Page<PageNZSdkLive>(form), "txtNrsID").Text);
            });
        }
    }
}
