/*
 * Hosts a playback session on an NZSDK device: the video is drawn into pictureBox1, a worker
 * thread polls the session's streams, and video or image export runs from a second tab. The SDK
 * setter must run before any button is used, since every handler calls sdk directly. Open starts
 * the worker and then opens playback, and Close undoes both in the reverse order. The worker
 * writes the video-format fields and playTime and posts them to the UI thread. Close and the
 * worker share objDispatcher and the exit flag. Export results come back through an SDK callback
 * that marshals each one onto the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace NZSDK_CSharpSample {

	public class PageNZSdkPlayback : UserControl {
		private IContainer components = null;

		/// <summary>
		/// Stays null until the SDK setter runs; only pictureBox1_SizeChanged checks it before use.
		/// </summary>
		private NZSDK sdk;

		private Thread streamDispatcher;
		/// <summary>
		/// Read at the top of every worker iteration, so setting it true ends the loop once the
		/// current stream has been released.
		/// </summary>
		private bool exitStreamDispatcher = false;
		/// <summary>
		/// Shared only by Close and the worker's status update.
		/// </summary>
		private object objDispatcher = new object();

		/// <summary>
		/// The last format seen on a non-YUV420P frame, written only by the worker. It starts at 0
		/// x 0 with the default codec, so the first such frame with real dimensions always posts a
		/// status update.
		/// </summary>
		private uint videoWidth;
		private uint videoHeight;
		private NZSDK.CodecKinds videoCodec;
		/// <summary>
		/// Set only from YUV420P frames. Frames at 10:00:00.100 and 10:00:00.900 give one update,
		/// and a frame at 10:00:01.050 gives the next.
		/// </summary>
		private DateTime playTime;

		private NZSDK.ExportMessageHandler exportHandler;

		/// <summary>
		/// Stored boxed in GenericItem.ItemValue and cast back from it by SelectedExportKind and
		/// cboExportKind_SelectedIndexChanged.
		/// </summary>
		protected enum ExportKind {
			Video = 0,
			Image = 1,
		}

		public PageNZSdkPlayback() {
			InitializeComponent();
		}


		/// <summary>
		/// Restores the IDs that the last successful Open saved. Setting null leaves both text
		/// boxes as they were.
		/// </summary>
		public NZSDK SDK {
			get { return sdk; }
			set {
				sdk = value;
				if (sdk == null)
					return;

				txtDeviceID.Text = Properties.Settings.Default.NZSDK_NvrPlaybackLastDeviceId;
				txtNrsID.Text = Properties.Settings.Default.NZSDK_NvrPlaybackLastNrsId;
			}
		}

		/// <summary>
		/// Parsed again on each read, so text that is not a number throws FormatException in
		/// whichever handler reads it.
		/// </summary>
		protected int DeviceID {
			get { return int.Parse(txtDeviceID.Text); }
		}

		protected int NrsID {
			get { return int.Parse(txtNrsID.Text); }
		}

		/// <summary>
		/// Only parsed here; the 0–9 legend in textBox1 is not checked.
		/// </summary>
		protected Int32 PlaybackSpeed {
			get { return Int32.Parse(txtPlaybackSpeed.Text); }
		}

		protected bool PlaybackRefresh
		{
			get { return chkPlaybackRefresh.Checked; }
		}

		protected DateTime PlaybackTime {
			get { return dtpPlaybackTime.Value; }
			set { dtpPlaybackTime.Value = value; }
		}

		/// <summary>
		/// Assumes a GenericItem is selected, which holds after OnLoad selects index 0.
		/// </summary>
		protected ExportKind SelectedExportKind {
			get {
				var item = cboExportKind.SelectedItem as GenericItem;
				return (ExportKind)item.ItemValue;
			}
		}


		#region Override
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			dtpPlaybackTime.Value = DateTime.Now - TimeSpan.FromMinutes(10);

			cboExportKind.Items.Add(new GenericItem("Video", ExportKind.Video));
			cboExportKind.Items.Add(new GenericItem("Image", ExportKind.Image));
			// Moving the index from -1 to 0 raises SelectedIndexChanged. That event was wired in
			// InitializeComponent, so cboFormat gets filled with the video formats.
			cboExportKind.SelectedIndex = 0;
			txtExportPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

			dtpStartDateTime.Value = DateTime.Now - TimeSpan.FromHours(1);
			// The default export window runs from one hour ago to 50 minutes ago, which is start +
			// 10 min.
			dtpEndDateTime.Value = dtpStartDateTime.Value + TimeSpan.FromMinutes(10);

			// Kept disabled until Open succeeds, so no playback or export call runs without an
			// open session.
			tabControl1.Enabled = false;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion


		#region Private Methods
		/// <summary>
		/// Worker loop for one playback session; obj is the boxed NRS ID. One unmanaged buffer
		/// sized for NZSDK.Stream is reused for every poll and freed once the loop exits, also
		/// by an exception or an abort.
		/// </summary>
		private void OnStreamHandler(object obj) {
			var streamBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NZSDK.Stream)));

			try {
				while (!exitStreamDispatcher) {
					// The boxed NRS ID from Start(NrsID) is unboxed here. A false result leads to
					// Sleep(0), which only yields the time slice, so an idle session keeps
					// polling.
					bool hasStream = sdk.GetStream(NZSDK.SessionTypes.Playback, (int)obj, streamBuffer);
					if (hasStream) {
						try {
							// Copies the unmanaged struct into a managed value before
							// ReleaseStream lets the buffer be reused.
							NZSDK.Stream stream = (NZSDK.Stream)Marshal.PtrToStructure(streamBuffer, typeof(NZSDK.Stream));

							switch (stream.Type) {
								case NZSDK.StreamTypes.Video:
									// YUV420P frames only move the play-time display, and other
									// codecs only update the format status.
									if (stream.Data.Video.Codec == NZSDK.CodecKinds.YUV420P) {
										// Milliseconds are ignored, so the display changes at most
										// once per distinct second.
										if (playTime.Year != stream.SystemTime.Year
											|| playTime.Month != stream.SystemTime.Month
											|| playTime.Day != stream.SystemTime.Day
											|| playTime.Hour != stream.SystemTime.Hour
											|| playTime.Minute != stream.SystemTime.Minute
											|| playTime.Second != stream.SystemTime.Second) {
											playTime = new DateTime(
												stream.SystemTime.Year,
												stream.SystemTime.Month,
												stream.SystemTime.Day,
												stream.SystemTime.Hour,
												stream.SystemTime.Minute,
												stream.SystemTime.Second,
												stream.SystemTime.Milliseconds);

											UpdatePlayTime();
										}
									} else {
										if (videoWidth != stream.Data.Video.Width || videoHeight != stream.Data.Video.Height || videoCodec != stream.Data.Video.Codec) {
											// Video Resolution Changed
											videoWidth = stream.Data.Video.Width;
											videoHeight = stream.Data.Video.Height;
											videoCodec = stream.Data.Video.Codec;

											// Close holds the same lock while it closes the playback, so
											// a status update and that close never run at the same time.
											lock (objDispatcher) {
												UpdateStreamStatus();
											}
										}
									}
									break;
								// Audio streams are taken and released without being used.
								case NZSDK.StreamTypes.Audio:
									break;
							}
						} finally {
							// Every stream taken by GetStream is handed back before the next poll reuses
							// the buffer, also when handling it throws or the thread is aborted.
							sdk.ReleaseStream(streamBuffer);
						}
					} else
						Thread.Sleep(0);
				}
			} finally {
				Marshal.FreeHGlobal(streamBuffer);
			}
		}

		/// <summary>
		/// Called from the worker thread; BeginInvoke posts the text to the UI thread without
		/// waiting, so a busy or closing UI thread never holds up the worker.
		/// </summary>
		private void UpdateStreamStatus() {
			// The posted call reads the fields when it runs on the UI thread, so it shows the
			// latest format, not the one current when it was posted.
			if (InvokeRequired)
				BeginInvoke(new MethodInvoker(() => { UpdateStreamStatus(); }));
			else {
				txtStreamStatus.Text = String.Format("Resolution : {0} x {1}, Codec : {2}", videoWidth, videoHeight, videoCodec);
			}
		}

		private void UpdatePlayTime() {
			// As with the status update, the posted call reads playTime when it runs, so quick
			// successive posts all show the newest value.
			if (InvokeRequired)
				BeginInvoke(new MethodInvoker(() => { UpdatePlayTime(); }));
			else
				dtpPlaybackTime.Value = playTime;
		}

		/// <summary>
		/// Runs on whichever thread the SDK calls back on. For Updated, param1 is a percentage. For
		/// Finished, param2 is 0 for success, 1 for failure or 2 for cancel, and any other value is
		/// ignored.
		/// </summary>
		private void OnExportMessages(NZSDK.ExportMessages message, IntPtr param1, IntPtr param2, IntPtr userParam) {
			switch (message) {
				case NZSDK.ExportMessages.Started:
					break;

				case NZSDK.ExportMessages.Updated:
					OnExportUpdated(param1.ToInt32());
					break;

				case NZSDK.ExportMessages.Finished:
					switch (param2.ToInt32()) {
						case 0:
							OnExportSucceed();
							break;
						case 1:
							OnExportFailed();
							break;
						case 2:
							OnExportCanceled();
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Invoke blocks the calling SDK thread until the UI thread has set the bar. The bar keeps
		/// its default 0–100 range, and a value outside it throws.
		/// </summary>
		private void OnExportUpdated(int percent) {
			if (InvokeRequired)
				Invoke(new MethodInvoker(() => { OnExportUpdated(percent); }));
			else
				progressBar1.Value = percent;
		}

		private void OnExportSucceed() {
			if (InvokeRequired)
				Invoke(new MethodInvoker(() => { OnExportSucceed(); }));
			else {
				// Only video export disables Start, so only a disabled Start is re-enabled, whatever
				// kind is selected now.
				if (!butExportStart.Enabled) {
					butExportStart.Enabled = true;
					progressBar1.Value = 100;
				}
			}
		}

		/// <summary>
		/// Leaves the progress bar at its last percentage.
		/// </summary>
		private void OnExportFailed() {
			if (InvokeRequired)
				Invoke(new MethodInvoker(() => { OnExportFailed(); }));
			else
				butExportStart.Enabled = true;
		}

		private void OnExportCanceled() {
			if (InvokeRequired)
				Invoke(new MethodInvoker(() => { OnExportCanceled(); }));
			else
				butExportStart.Enabled = true;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Closes the SDK session first, then stops the worker, waiting up to 5 s before aborting
		/// it; the lock is not held while waiting, so a status update can finish. Clearing the
		/// field makes a second Close skip the join.
		/// </summary>
		public void Close() {
			lock (objDispatcher) {
				sdk.ClosePlaybackVideo(DeviceID);
			}

			if (streamDispatcher != null) {
				exitStreamDispatcher = true;
				if (!streamDispatcher.Join(5000))
					streamDispatcher.Abort();
				streamDispatcher = null;
			}
		}
		#endregion

		#region Event Handlers
		private void butOpen_Click(object sender, EventArgs e) {
			// Read before the worker starts, so text that is not a number leaves no worker running.
			int deviceId = DeviceID;
			streamDispatcher = new Thread(new ParameterizedThreadStart(OnStreamHandler));
			// Reset before Start, so the true value left by an earlier Close does not end the new
			// loop at once.
			exitStreamDispatcher = false;
			streamDispatcher.Start(NrsID);

			// Playback renders into the picture box's window handle while the already-running
			// worker polls its streams.
			bool result = sdk.OpenPlaybackVideo(deviceId, pictureBox1.Handle);
			if (!result) {
				exitStreamDispatcher = true;
				// On failure the worker is stopped the same way Close stops it, so no poller is
				// left behind.
				if (!streamDispatcher.Join(5000))
					streamDispatcher.Abort();
				streamDispatcher = null;
			} else {
				// Saved only after a successful open; the SDK setter restores these values.
				Properties.Settings.Default.NZSDK_NvrPlaybackLastDeviceId = txtDeviceID.Text;
				Properties.Settings.Default.NZSDK_NvrPlaybackLastNrsId = txtNrsID.Text;
				Properties.Settings.Default.Save();

				butOpen.Enabled = false;
				// The ID stays as opened until Close, which closes the playback by it.
				txtDeviceID.ReadOnly = true;
				tabControl1.Enabled = true;
			}
		}

		/// <summary>
		/// Returns the controls to the closed state that OnLoad set up.
		/// </summary>
		private void butClose_Click(object sender, System.EventArgs e) {
			Close();

			butOpen.Enabled = true;
			txtDeviceID.ReadOnly = false;
			tabControl1.Enabled = false;
		}

		private void pictureBox1_SizeChanged(object sender, EventArgs e) {
			if (sdk == null)
				return;
		}

		/// <summary>
		/// CheckedChanged also fires when this button loses its check. Only the newly checked
		/// button starts playback, from the picker's time.
		/// </summary>
		private void rdoBackward_CheckedChanged(object sender, EventArgs e) {
			if (rdoBackward.Checked) {
				sdk.PlaybackPlayBackward(this.DeviceID, this.PlaybackTime, this.PlaybackSpeed, this.PlaybackRefresh);

				// Disabled while playing; UpdatePlayTime still writes the current play time into
				// it.
				dtpPlaybackTime.Enabled = false;
			}
		}

		private void rdoForward_CheckedChanged(object sender, EventArgs e) {
			if (rdoForward.Checked) {
				sdk.PlaybackPlayForward(this.DeviceID, this.PlaybackTime, this.PlaybackSpeed, this.PlaybackRefresh);

				dtpPlaybackTime.Enabled = false;
			}
		}

		/// <summary>
		/// Unchecking both buttons raises CheckedChanged with Checked false, so no play call
		/// follows. The re-enabled picker then holds the last shown play time as the next start.
		/// </summary>
		private void butPause_Click(object sender, EventArgs e) {
			sdk.PlaybackPause(this.DeviceID);

			rdoBackward.Checked = false;
			rdoForward.Checked = false;

			dtpPlaybackTime.Enabled = true;
		}

		/// <summary>
		/// Rebuilds the format list for the chosen kind and selects its first entry. Stop is
		/// enabled only for video, since only video export runs until stopped.
		/// </summary>
		private void cboExportKind_SelectedIndexChanged(object sender, EventArgs e) {
			var item = cboExportKind.SelectedItem as GenericItem;
			switch ((ExportKind)item.ItemValue) {
				case ExportKind.Video:
					lblEndDateTime.Enabled = true;
					dtpEndDateTime.Enabled = true;

					cboFormat.Items.Clear();
					cboFormat.Items.Add(new GenericItem("AVI", NZSDK.ExportVideoFormat.Avi));
					cboFormat.Items.Add(new GenericItem("EXE", NZSDK.ExportVideoFormat.Exe));
					cboFormat.SelectedIndex = 0;

					butExportStop.Enabled = true;
					break;

				case ExportKind.Image:
					lblEndDateTime.Enabled = false;
					dtpEndDateTime.Enabled = false;

					cboFormat.Items.Clear();
					cboFormat.Items.Add(new GenericItem("Bitmap", NZSDK.ExportImageFormat.Bmp));
					cboFormat.Items.Add(new GenericItem("Png", NZSDK.ExportImageFormat.Png));
					cboFormat.Items.Add(new GenericItem("Jpeg", NZSDK.ExportImageFormat.Jpg));
					cboFormat.Items.Add(new GenericItem("Tiff", NZSDK.ExportImageFormat.Tif));
					cboFormat.SelectedIndex = 0;

					butExportStop.Enabled = false;
					break;
			}
		}

		private void butExportBrowse_Click(object sender, EventArgs e) {
			if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
				return;

			txtExportPath.Text = folderBrowserDialog1.SelectedPath;
		}

		private void butExportStart_Click(object sender, EventArgs e) {
			// Video requires start strictly before end; an image takes the start alone, its end
			// picker being disabled.
			if (SelectedExportKind == ExportKind.Video && dtpStartDateTime.Value >= dtpEndDateTime.Value)
				return;

			// Reset before either kind of export, so Updated callbacks start from an empty bar.
			progressBar1.Value = 0;

			if (SelectedExportKind == ExportKind.Video) {
				// Kept in a field so the delegate stays reachable while native code may still call
				// through the pointer taken from it.
				exportHandler = new NZSDK.ExportMessageHandler(OnExportMessages);

				var item = cboFormat.SelectedItem as GenericItem;
				bool result = sdk.StartExportVideo(
					DeviceID,
					(NZSDK.ExportVideoFormat)item.ItemValue,
					dtpStartDateTime.Value,
					dtpEndDateTime.Value,
					txtExportPath.Text,
					Marshal.GetFunctionPointerForDelegate(exportHandler),
					IntPtr.Zero);
				// On failure Start stays enabled and no callback is expected.
				if (!result)
					return;

				// Re-enabled by a Finished callback or by Stop.
				butExportStart.Enabled = false;
			} else {
				// Image export gets its own delegate instance. Its result is not checked, and
				// Start stays enabled.
				exportHandler = new NZSDK.ExportMessageHandler(OnExportMessages);

				var item = cboFormat.SelectedItem as GenericItem;
				sdk.ExportImage(
					DeviceID,
					(NZSDK.ExportImageFormat)item.ItemValue,
					dtpStartDateTime.Value,
					dtpEndDateTime.Value,
					txtExportPath.Text,
					Marshal.GetFunctionPointerForDelegate(exportHandler),
					IntPtr.Zero);
			}
		}

		/// <summary>
		/// Start is re-enabled only when video is selected, because image export never disables it.
		/// </summary>
		private void butExportStop_Click(object sender, EventArgs e) {
			sdk.StopExportVideo();

			if (SelectedExportKind == ExportKind.Video)
				butExportStart.Enabled = true;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Event handlers are wired here, before OnLoad runs. chkPlaybackRefresh starts checked,
		/// and txtPlaybackSpeed starts at 1.
		/// </summary>
		private void InitializeComponent() {
			this.txtStreamStatus = new TextBox();
			this.pictureBox1 = new PictureBox();
			this.butClose = new Button();
			this.butOpen = new Button();
			this.txtDeviceID = new TextBox();
			this.lblDeviceID = new Label();
			this.tabControl1 = new TabControl();
			this.tabPageGeneral = new TabPage();
			this.rdoForward = new RadioButton();
			this.rdoBackward = new RadioButton();
			this.txtPlaybackSpeed = new TextBox();
			this.lblPlaybackSpeed = new Label();
			this.butPause = new Button();
			this.dtpPlaybackTime = new DateTimePicker();
			this.label1 = new Label();
			this.tabPageExport = new TabPage();
			this.label3 = new Label();
			this.progressBar1 = new ProgressBar();
			this.butExportStop = new Button();
			this.butExportStart = new Button();
			this.cboFormat = new ComboBox();
			this.lblFormat = new Label();
			this.butExportBrowse = new Button();
			this.txtExportPath = new TextBox();
			this.label5 = new Label();
			this.cboExportKind = new ComboBox();
			this.label4 = new Label();
			this.dtpEndDateTime = new DateTimePicker();
			this.dtpStartDateTime = new DateTimePicker();
			this.lblEndDateTime = new Label();
			this.label2 = new Label();
			this.folderBrowserDialog1 = new FolderBrowserDialog();
			this.label6 = new Label();
			this.textBox1 = new TextBox();
			this.txtNrsID = new TextBox();
			this.lblNrsID = new Label();
			this.chkPlaybackRefresh = new CheckBox();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageExport.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtStreamStatus
			// 
			this.txtStreamStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtStreamStatus.Location = new Point(3, 316);
			this.txtStreamStatus.Multiline = true;
			this.txtStreamStatus.Name = "txtStreamStatus";
			this.txtStreamStatus.ReadOnly = true;
			this.txtStreamStatus.Size = new Size(326, 60);
			this.txtStreamStatus.TabIndex = 18;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = Color.Black;
			this.pictureBox1.Location = new Point(3, 44);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(326, 266);
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.SizeChanged += new EventHandler(this.pictureBox1_SizeChanged);
			// 
			// butClose
			// 
			this.butClose.Location = new Point(434, 10);
			this.butClose.Name = "butClose";
			this.butClose.Size = new Size(75, 23);
			this.butClose.TabIndex = 14;
			this.butClose.Text = "Close";
			this.butClose.UseVisualStyleBackColor = true;
			this.butClose.Click += new EventHandler(this.butClose_Click);
			// 
			// butOpen
			// 
			this.butOpen.Location = new Point(353, 10);
			this.butOpen.Name = "butOpen";
			this.butOpen.Size = new Size(75, 23);
			this.butOpen.TabIndex = 13;
			this.butOpen.Text = "Open";
			this.butOpen.UseVisualStyleBackColor = true;
			this.butOpen.Click += new EventHandler(this.butOpen_Click);
			// 
			// txtDeviceID
			// 
			this.txtDeviceID.Location = new Point(88, 11);
			this.txtDeviceID.Name = "txtDeviceID";
			this.txtDeviceID.Size = new Size(80, 22);
			this.txtDeviceID.TabIndex = 11;
			// 
			// lblDeviceID
			// 
			this.lblDeviceID.AutoSize = true;
			this.lblDeviceID.Location = new Point(3, 14);
			this.lblDeviceID.Name = "lblDeviceID";
			this.lblDeviceID.Size = new Size(71, 14);
			this.lblDeviceID.TabIndex = 10;
			this.lblDeviceID.Text = "Device ID : ";
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabControl1.Controls.Add(this.tabPageGeneral);
			this.tabControl1.Controls.Add(this.tabPageExport);
			this.tabControl1.Location = new Point(335, 44);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(354, 332);
			this.tabControl1.TabIndex = 19;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.chkPlaybackRefresh);
			this.tabPageGeneral.Controls.Add(this.textBox1);
			this.tabPageGeneral.Controls.Add(this.label6);
			this.tabPageGeneral.Controls.Add(this.rdoForward);
			this.tabPageGeneral.Controls.Add(this.rdoBackward);
			this.tabPageGeneral.Controls.Add(this.txtPlaybackSpeed);
			this.tabPageGeneral.Controls.Add(this.lblPlaybackSpeed);
			this.tabPageGeneral.Controls.Add(this.butPause);
			this.tabPageGeneral.Controls.Add(this.dtpPlaybackTime);
			this.tabPageGeneral.Controls.Add(this.label1);
			this.tabPageGeneral.Location = new Point(4, 23);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new Padding(3);
			this.tabPageGeneral.Size = new Size(346, 305);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// rdoForward
			// 
			this.rdoForward.Appearance = Appearance.Button;
			this.rdoForward.Location = new Point(215, 180);
			this.rdoForward.Name = "rdoForward";
			this.rdoForward.Size = new Size(75, 23);
			this.rdoForward.TabIndex = 9;
			this.rdoForward.TabStop = true;
			this.rdoForward.Text = ">";
			this.rdoForward.TextAlign = ContentAlignment.MiddleCenter;
			this.rdoForward.UseVisualStyleBackColor = true;
			this.rdoForward.CheckedChanged += new EventHandler(this.rdoForward_CheckedChanged);
			// 
			// rdoBackward
			// 
			this.rdoBackward.Appearance = Appearance.Button;
			this.rdoBackward.Location = new Point(53, 180);
			this.rdoBackward.Name = "rdoBackward";
			this.rdoBackward.Size = new Size(75, 23);
			this.rdoBackward.TabIndex = 8;
			this.rdoBackward.TabStop = true;
			this.rdoBackward.Text = "<";
			this.rdoBackward.TextAlign = ContentAlignment.MiddleCenter;
			this.rdoBackward.UseVisualStyleBackColor = true;
			this.rdoBackward.CheckedChanged += new EventHandler(this.rdoBackward_CheckedChanged);
			// 
			// txtPlaybackSpeed
			// 
			this.txtPlaybackSpeed.Location = new Point(80, 52);
			this.txtPlaybackSpeed.Name = "txtPlaybackSpeed";
			this.txtPlaybackSpeed.Size = new Size(100, 22);
			this.txtPlaybackSpeed.TabIndex = 6;
			this.txtPlaybackSpeed.Text = "1";
			// 
			// lblPlaybackSpeed
			// 
			this.lblPlaybackSpeed.AutoSize = true;
			this.lblPlaybackSpeed.Location = new Point(11, 55);
			this.lblPlaybackSpeed.Name = "lblPlaybackSpeed";
			this.lblPlaybackSpeed.Size = new Size(54, 14);
			this.lblPlaybackSpeed.TabIndex = 5;
			this.lblPlaybackSpeed.Text = "Speed : ";
			// 
			// butPause
			// 
			this.butPause.Location = new Point(134, 180);
			this.butPause.Name = "butPause";
			this.butPause.Size = new Size(75, 23);
			this.butPause.TabIndex = 3;
			this.butPause.Text = "||";
			this.butPause.UseVisualStyleBackColor = true;
			this.butPause.Click += new EventHandler(this.butPause_Click);
			// 
			// dtpPlaybackTime
			// 
			this.dtpPlaybackTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dtpPlaybackTime.Format = DateTimePickerFormat.Custom;
			this.dtpPlaybackTime.Location = new Point(124, 15);
			this.dtpPlaybackTime.Name = "dtpPlaybackTime";
			this.dtpPlaybackTime.Size = new Size(200, 22);
			this.dtpPlaybackTime.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(11, 21);
			this.label1.Name = "label1";
			this.label1.Size = new Size(96, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Playback Time : ";
			// 
			// tabPageExport
			// 
			this.tabPageExport.Controls.Add(this.label3);
			this.tabPageExport.Controls.Add(this.progressBar1);
			this.tabPageExport.Controls.Add(this.butExportStop);
			this.tabPageExport.Controls.Add(this.butExportStart);
			this.tabPageExport.Controls.Add(this.cboFormat);
			this.tabPageExport.Controls.Add(this.lblFormat);
			this.tabPageExport.Controls.Add(this.butExportBrowse);
			this.tabPageExport.Controls.Add(this.txtExportPath);
			this.tabPageExport.Controls.Add(this.label5);
			this.tabPageExport.Controls.Add(this.cboExportKind);
			this.tabPageExport.Controls.Add(this.label4);
			this.tabPageExport.Controls.Add(this.dtpEndDateTime);
			this.tabPageExport.Controls.Add(this.dtpStartDateTime);
			this.tabPageExport.Controls.Add(this.lblEndDateTime);
			this.tabPageExport.Controls.Add(this.label2);
			this.tabPageExport.Location = new Point(4, 23);
			this.tabPageExport.Name = "tabPageExport";
			this.tabPageExport.Padding = new Padding(3);
			this.tabPageExport.Size = new Size(346, 305);
			this.tabPageExport.TabIndex = 1;
			this.tabPageExport.Text = "Export";
			this.tabPageExport.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(11, 224);
			this.label3.Name = "label3";
			this.label3.Size = new Size(65, 14);
			this.label3.TabIndex = 13;
			this.label3.Text = "Progress : ";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new Point(114, 218);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(213, 23);
			this.progressBar1.TabIndex = 12;
			// 
			// butExportStop
			// 
			this.butExportStop.Location = new Point(184, 186);
			this.butExportStop.Name = "butExportStop";
			this.butExportStop.Size = new Size(75, 23);
			this.butExportStop.TabIndex = 11;
			this.butExportStop.Text = "Stop";
			this.butExportStop.UseVisualStyleBackColor = true;
			this.butExportStop.Click += new EventHandler(this.butExportStop_Click);
			// 
			// butExportStart
			// 
			this.butExportStart.Location = new Point(103, 186);
			this.butExportStart.Name = "butExportStart";
			this.butExportStart.Size = new Size(75, 23);
			this.butExportStart.TabIndex = 10;
			this.butExportStart.Text = "Start";
			this.butExportStart.UseVisualStyleBackColor = true;
			this.butExportStart.Click += new EventHandler(this.butExportStart_Click);
			// 
			// cboFormat
			// 
			this.cboFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboFormat.FormattingEnabled = true;
			this.cboFormat.Location = new Point(114, 126);
			this.cboFormat.Name = "cboFormat";
			this.cboFormat.Size = new Size(177, 22);
			this.cboFormat.TabIndex = 9;
			// 
			// lblFormat
			// 
			this.lblFormat.AutoSize = true;
			this.lblFormat.Location = new Point(11, 129);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new Size(57, 14);
			this.lblFormat.TabIndex = 8;
			this.lblFormat.Text = "Format : ";
			// 
			// butExportBrowse
			// 
			this.butExportBrowse.Location = new Point(297, 97);
			this.butExportBrowse.Name = "butExportBrowse";
			this.butExportBrowse.Size = new Size(30, 23);
			this.butExportBrowse.TabIndex = 7;
			this.butExportBrowse.Text = "...";
			this.butExportBrowse.UseVisualStyleBackColor = true;
			this.butExportBrowse.Click += new EventHandler(this.butExportBrowse_Click);
			// 
			// txtExportPath
			// 
			this.txtExportPath.Location = new Point(114, 98);
			this.txtExportPath.Name = "txtExportPath";
			this.txtExportPath.Size = new Size(177, 22);
			this.txtExportPath.TabIndex = 6;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(11, 101);
			this.label5.Name = "label5";
			this.label5.Size = new Size(44, 14);
			this.label5.TabIndex = 5;
			this.label5.Text = "Path : ";
			// 
			// cboExportKind
			// 
			this.cboExportKind.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboExportKind.FormattingEnabled = true;
			this.cboExportKind.Location = new Point(114, 14);
			this.cboExportKind.Name = "cboExportKind";
			this.cboExportKind.Size = new Size(213, 22);
			this.cboExportKind.TabIndex = 4;
			this.cboExportKind.SelectedIndexChanged += new EventHandler(this.cboExportKind_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(11, 17);
			this.label4.Name = "label4";
			this.label4.Size = new Size(82, 14);
			this.label4.TabIndex = 3;
			this.label4.Text = "Export Kind : ";
			// 
			// dtpEndDateTime
			// 
			this.dtpEndDateTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dtpEndDateTime.Format = DateTimePickerFormat.Custom;
			this.dtpEndDateTime.Location = new Point(114, 70);
			this.dtpEndDateTime.Name = "dtpEndDateTime";
			this.dtpEndDateTime.Size = new Size(213, 22);
			this.dtpEndDateTime.TabIndex = 2;
			// 
			// dtpStartDateTime
			// 
			this.dtpStartDateTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dtpStartDateTime.Format = DateTimePickerFormat.Custom;
			this.dtpStartDateTime.Location = new Point(114, 42);
			this.dtpStartDateTime.Name = "dtpStartDateTime";
			this.dtpStartDateTime.Size = new Size(213, 22);
			this.dtpStartDateTime.TabIndex = 2;
			// 
			// lblEndDateTime
			// 
			this.lblEndDateTime.AutoSize = true;
			this.lblEndDateTime.Location = new Point(11, 76);
			this.lblEndDateTime.Name = "lblEndDateTime";
			this.lblEndDateTime.Size = new Size(71, 14);
			this.lblEndDateTime.TabIndex = 0;
			this.lblEndDateTime.Text = "End Time : ";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(11, 48);
			this.label2.Name = "label2";
			this.label2.Size = new Size(77, 14);
			this.label2.TabIndex = 0;
			this.label2.Text = "Start Time : ";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(186, 55);
			this.label6.Name = "label6";
			this.label6.Size = new Size(48, 14);
			this.label6.TabIndex = 10;
			this.label6.Text = "(0 ~ 9)";
			// 
			// textBox1
			// 
			this.textBox1.Location = new Point(80, 81);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new Size(244, 48);
			this.textBox1.TabIndex = 11;
			this.textBox1.Text = "0 : 0.5x\r\n1 ~ 3 : All Frame\r\n4 ~ 9 : Key Frame";
			// 
			// txtNrsID
			// 
			this.txtNrsID.Location = new Point(253, 11);
			this.txtNrsID.Name = "txtNrsID";
			this.txtNrsID.Size = new Size(80, 22);
			this.txtNrsID.TabIndex = 21;
			// 
			// lblNrsID
			// 
			this.lblNrsID.AutoSize = true;
			this.lblNrsID.Location = new Point(192, 14);
			this.lblNrsID.Name = "lblNrsID";
			this.lblNrsID.Size = new Size(52, 14);
			this.lblNrsID.TabIndex = 20;
			this.lblNrsID.Text = "Nrs ID : ";
			// 
			// chkPlaybackRefresh
			// 
			this.chkPlaybackRefresh.AutoSize = true;
			this.chkPlaybackRefresh.Checked = true;
			this.chkPlaybackRefresh.CheckState = CheckState.Checked;
			this.chkPlaybackRefresh.Location = new Point(14, 145);
			this.chkPlaybackRefresh.Name = "chkPlaybackRefresh";
			this.chkPlaybackRefresh.Size = new Size(233, 18);
			this.chkPlaybackRefresh.TabIndex = 12;
			this.chkPlaybackRefresh.Text = "Refresh (Clear buffer when start play)";
			this.chkPlaybackRefresh.UseVisualStyleBackColor = true;
			// 
			// PageNZSdkPlayback
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.txtNrsID);
			this.Controls.Add(this.lblNrsID);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.txtStreamStatus);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.butOpen);
			this.Controls.Add(this.txtDeviceID);
			this.Controls.Add(this.lblDeviceID);
			this.Font = new Font("Tahoma", 9F);
			this.Name = "PageNZSdkPlayback";
			this.Size = new Size(692, 382);
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageGeneral.PerformLayout();
			this.tabPageExport.ResumeLayout(false);
			this.tabPageExport.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private TextBox txtStreamStatus;
		private PictureBox pictureBox1;
		private Button butClose;
		private Button butOpen;
		private TextBox txtDeviceID;
		private Label lblDeviceID;
		private TabControl tabControl1;
		private TabPage tabPageGeneral;
		private TabPage tabPageExport;
		private Label label1;
		private DateTimePicker dtpPlaybackTime;
		private Button butPause;
		private TextBox txtPlaybackSpeed;
		private Label lblPlaybackSpeed;
		private RadioButton rdoBackward;
		private RadioButton rdoForward;
		private Label label4;
		private DateTimePicker dtpEndDateTime;
		private DateTimePicker dtpStartDateTime;
		private Label lblEndDateTime;
		private Label label2;
		private Button butExportStop;
		private Button butExportStart;
		private ComboBox cboFormat;
		private Label lblFormat;
		private Button butExportBrowse;
		private TextBox txtExportPath;
		private Label label5;
		private ComboBox cboExportKind;
		private Label label3;
		private ProgressBar progressBar1;
		private FolderBrowserDialog folderBrowserDialog1;
		private TextBox textBox1;
		private Label label6;
		/// <summary>
		/// Read only once, at Open, to choose which playback session the worker polls.
		/// </summary>
		private TextBox txtNrsID;
		private Label lblNrsID;
		private CheckBox chkPlaybackRefresh;
		#endregion
	}
}
