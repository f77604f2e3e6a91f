/*
 * Tests the playback page and the SDK calls behind it: playing forward and backward with pause,
 * closing while the UI thread is busy, the need for an open playback, exporting video and images,
 * cancelled or failed exports, and camera data on an NVR. Every test starts from the fixed time
 * From, so the expected play times and export file names follow from it. Export tests run inside
 * InFolder, so each one writes to its own folder, which is removed afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NZSDK_CSharpSample.Tests
{
    public class PlaybackTests
    {
        /// <summary>
        /// Fixed start for playing and exporting. Export file names write it as year, month, day,
        /// hour, minute and second digits.
        /// </summary>
        static readonly DateTime From = new DateTime(2026, 1, 1, 10, 0, 0);

        static PageNZSdkPlayback Open(MainForm form, NZSDK.SDKKinds kind)
        {
            Ui.Connect(form, kind);
            var page = Ui.Page<PageNZSdkPlayback>(form);
            Ui.Get<TextBox>(page, "txtDeviceID").Text = "1";
            Ui.Get<TextBox>(page, "txtNrsID").Text = "1";
            Ui.Click(Ui.Get<Button>(page, "butOpen"));
            return page;
        }

        /// <summary>
        /// Starts an export of the given kind and format into the folder, from From to From + span.
        /// </summary>
        static void StartExport(PageNZSdkPlayback page, int kind, int format, string folder, TimeSpan span)
        {
            // As used below, kind 0 with format 0 produces an .avi named by the start and end
            // times, and kind 1 with format 1 produces a .png named by the start time only.
            Ui.Get<ComboBox>(page, "cboExportKind").SelectedIndex = kind;
            Ui.Get<ComboBox>(page, "cboFormat").SelectedIndex = format;
            Ui.Get<DateTimePicker>(page, "dtpStartDateTime").Value = From;
            Ui.Get<DateTimePicker>(page, "dtpEndDateTime").Value = From + span;
            Ui.Get<TextBox>(page, "txtExportPath").Text = folder;
            Ui.Click(Ui.Get<Button>(page, "butExportStart"));
        }

        static void InFolder(Action<string> test)
        {
            // GetRandomFileName gives a fresh name under the temp path. The recursive delete in
            // finally runs even when the test throws.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try { test(folder); }
            finally { Directory.Delete(folder, true); }
        }

        [Fact]
        public void PlaybackMovesForwardAndBackwardAndPauseHoldsIt()
        {
            Ui.Run(form =>
            {
                var page = Open(form, NZSDK.SDKKinds.NVR);
                var time = Ui.Get<DateTimePicker>(page, "dtpPlaybackTime");
                time.Value = From;
                Ui.Get<TextBox>(page, "txtPlaybackSpeed").Text = "4";

                Ui.Get<RadioButton>(page, "rdoForward").Checked = true;
                // At speed 4 the shown time must pass From by at least 4 seconds, and the stream
                // format must then appear in the status.
                Assert.True(Ui.Until(() => time.Value >= From.AddSeconds(4)), time.Value.ToString());
                Assert.Equal("Resolution : 1920 x 1080, Codec : H264", Ui.Get<TextBox>(page, "txtStreamStatus").Text);

                Ui.Click(Ui.Get<Button>(page, "butPause"));
                // The first wait lets any time update already under way land. The value taken
                // after it must then stay fixed for another second.
                Ui.Until(() => false, 300);
                DateTime paused = time.Value;
                Ui.Until(() => false, 1000);
                Assert.Equal(paused, time.Value);

                Ui.Get<RadioButton>(page, "rdoBackward").Checked = true;
                // Playing backward from the paused time must move it at least 4 seconds earlier.
                Assert.True(Ui.Until(() => time.Value <= paused.AddSeconds(-4)), time.Value.ToString());
            });
        }

        [Fact]
        public void CloseReturnsWhileTheStreamThreadWaitsToShowThePlayTime()
        {
            Ui.Run(form =>
            {
                var page = Open(form, NZSDK.SDKKinds.NVR);
                Ui.Get<DateTimePicker>(page, "dtpPlaybackTime").Value = From;
                Ui.Get<RadioButton>(page, "rdoForward").Checked = true;
                Assert.True(Ui.Until(() => Ui.Get<TextBox>(page, "txtStreamStatus").Text != ""));
                // the next second of play time now waits on this busy UI thread
                Thread.Sleep(1500);
                var watch = System.Diagnostics.Stopwatch.StartNew();
                Ui.Click(Ui.Get<Button>(page, "butClose"));
                // Close must return within 2000 ms even though the stream thread has a play-time
                // update waiting on the blocked UI thread.
                Assert.InRange(watch.ElapsedMilliseconds, 0, 2000);
            });
        }

        [Fact]
        public void PlayCommandNeedsAnOpenPlayback()
        {
            Ui.Run(form =>
            {
                Ui.Connect(form, NZSDK.SDKKinds.NVR);
                var sdk = Ui.Page<PageNZSdkPlayback>(form).SDK;
                // Play is refused until OpenPlaybackVideo succeeds, and that open accepts a zero
                // window handle.
                Assert.False(sdk.PlaybackPlayForward(1, From, 1, true));
                Assert.True(sdk.OpenPlaybackVideo(1, IntPtr.Zero));
                Assert.True(sdk.PlaybackPlayForward(1, From, 1, true));
            });
        }

        [Fact]
        public void VideoExportReportsProgressAndWritesTheFile()
        {
            InFolder(folder => Ui.Run(form =>
            {
                var page = Open(form, NZSDK.SDKKinds.RHINO);
                var start = Ui.Get<Button>(page, "butExportStart");
                var progress = Ui.Get<ProgressBar>(page, "progressBar1");
                StartExport(page, 0, 0, folder, TimeSpan.FromMinutes(10));
                // Start is disabled while the export runs and comes back when it ends, with
                // progress at 100.
                Assert.False(start.Enabled);
                Assert.True(Ui.Until(() => start.Enabled, 10000));
                Assert.Equal(100, progress.Value);
                // The name joins camera 1 with the start and end times. The 600 lines are one per
                // second of the 10-minute span (10 x 60).
                Assert.Equal(600, File.ReadAllLines(Path.Combine(folder, "Camera_1_20260101100000_20260101101000.avi")).Length);
            }));
        }

        [Fact]
        public void ImageExportWritesItsFile()
        {
            InFolder(folder => Ui.Run(form =>
            {
                var page = Open(form, NZSDK.SDKKinds.RHINO);
                StartExport(page, 1, 1, folder, TimeSpan.FromMinutes(10));
                Assert.True(Ui.Until(() => Ui.Get<ProgressBar>(page, "progressBar1").Value == 100));
                Assert.True(File.Exists(Path.Combine(folder, "Camera_1_20260101100000.png")));
            }));
        }

        [Fact]
        public void ExportStopsWhenCancelledOrUnwritableAndIsRefusedOnNvr()
        {
            InFolder(folder =>
            {
                Ui.Run(form =>
                {
                    var page = Open(form, NZSDK.SDKKinds.RHINO);
                    var start = Ui.Get<Button>(page, "butExportStart");
                    var progress = Ui.Get<ProgressBar>(page, "progressBar1");

                    // A 2-hour span keeps the export running long enough to cancel it once
                    // progress shows. Stop enables Start at once.
                    StartExport(page, 0, 0, folder, TimeSpan.FromHours(2));
                    Assert.True(Ui.Until(() => progress.Value > 0));
                    Ui.Click(Ui.Get<Button>(page, "butExportStop"));
                    Assert.True(start.Enabled);
                    Ui.Until(() => false, 300);
                    int stopped = progress.Value;
                    Ui.Until(() => false, 1000);
                    // After the stop, progress may not drop below the sampled value and never
                    // reaches 100, so the range runs from that value to 99.
                    Assert.InRange(progress.Value, stopped, 99);

                    // A folder that does not exist fails the export: Start comes back and progress
                    // resets to 0.
                    StartExport(page, 0, 0, Path.Combine(folder, "missing"), TimeSpan.FromMinutes(10));
                    Assert.True(Ui.Until(() => start.Enabled));
                    Assert.Equal(0, progress.Value);
                });
                Ui.Run(form =>
                {
                    var page = Open(form, NZSDK.SDKKinds.NVR);
                    // On an NVR the export is refused: Start stays enabled and no file is written.
                    StartExport(page, 0, 0, folder, TimeSpan.FromMinutes(10));
                    Assert.True(Ui.Get<Button>(page, "butExportStart").Enabled);
                    Assert.False(File.Exists(Path.Combine(folder, "Camera_1_20260101100000_20260101101000.avi")));
                });
            });
        }

        [Fact]
        public void NvrDataListsTheCamerasAndTheirOpenVideo()
        {
            Ui.Run(form =>
            {
                Ui.Connect(form, NZSDK.SDKKinds.NVR);
                var sdk = Ui.Page<PageNZSdkLive>(form).SDK;
                // After video is opened for camera 3, the camera list must hold 16 entries, with
                // VideoOpened set to 1 on ID 3 alone.
                Assert.True(sdk.OpenVideo(3, 1, IntPtr.Zero));
                string data = null;
                Assert.True(sdk.GetDatas(NZSDK.VmsDataTypes.Camera, ref data));
                var cameras = System.Xml.Linq.XElement.Parse(data).Elements("Camera").ToArray();
                Assert.Equal(16, cameras.Length);
                Assert.Equal(new[] { "3" }, cameras.Where(c => (string)c.Element("VideoOpened") == "1").Select(c => (string)c.Element("ID")));
                // An unknown data type returns false and sets data to null through the ref
                // argument.
                Assert.False(sdk.GetDatas(NZSDK.VmsDataTypes.Unknown, ref data));
                Assert.Null(data);
            });
        }

        [Fact]
        public void DataIsRefusedWithNoAddressOffAnNvr()
        {
            Ui.Run(form =>
            {
                Ui.Connect(form, NZSDK.SDKKinds.RHINO);
                string data = "";
                // Off an NVR the call fails, and data comes back null even though it was set to an
                // empty string beforehand.
                Assert.False(Ui.Page<PageNZSdkLive>(form).SDK.GetDatas(NZSDK.VmsDataTypes.Camera, ref data));
                Assert.Null(data);
            });
        }
    }
}
