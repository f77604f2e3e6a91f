/*
 * NZSDK 라이브 예제 
 *
 * File Name : PageNZSdkLive.cs
 */

using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace NZSDK_CSharpSample
{
    /// <summary>
    /// NZSDK 라이브 관련 예제 유저컨트롤
    /// 영상,오디오,이벤트,PTZ,Spec,Position,Talk 관련 예제 제공
    /// </summary>
    public partial class PageNZSdkLive : UserControl
    {
        /// <summary>
        /// Set through the SDK property. Every button handler calls into it, and
        /// pictureBox1_SizeChanged returns early while it is still null.
        /// </summary>
        private NZSDK sdk;
        /// <summary>
        /// The thread that runs OnStreamHandler. It is created in butOpen_Click. It is set back to
        /// null once it has been joined or aborted, either after a failed open or in Close.
        /// </summary>
        private Thread streamDispatcher;
        /// <summary>
        /// The UI thread sets this to true to end the polling loop in OnStreamHandler. The loop
        /// checks it once per pass, so a stop takes effect only after the current GetStream call
        /// and frame handling have returned.
        /// </summary>
        private bool exitStreamDispatcher = false;
        /// <summary>
        /// Lock shared by Close and the stream thread. Close holds it while closing audio, event
        /// and video. The stream thread holds it around each UpdateStreamStatus call.
        /// </summary>
        private object objDispatcher = new object();
        /// <summary>
        /// videoWidth, videoHeight and videoCodec hold the last frame format seen. The stream
        /// thread writes them and UpdateStreamStatus reads them for the status text. They start at
        /// 0 and the default codec, so the first non-YUV420P frame with different values causes a
        /// status update.
        /// </summary>
        private uint videoWidth;
        private uint videoHeight;
        private NZSDK.CodecKinds videoCodec;
        /// <summary>
        /// The last reported Triggered state of motion and alarm events. Only a change in this
        /// state refreshes the status text. butOpen_Click resets both flags so a new session does
        /// not show events from the previous one.
        /// </summary>
        private bool motionEventRaised = false;
        private bool alarmEventRaised = false;

        /// <summary>
        /// 생성자
        /// </summary>
        public PageNZSdkLive() : base()
        {
            // Creates the child controls and attaches their handlers. It must run before the SDK
            // setter or any property reads those controls.
            InitializeComponent();
        }

        /// <summary>
        /// NZSDK 객체
        /// </summary>
        public NZSDK SDK
        {
            get { return this.sdk; }
            set
            {
                // A null value is stored as well. The setter then returns without touching the
                // controls, so the labels keep whatever they showed before.
                this.sdk = value;

                if (this.sdk == null)
                    return;

                // For the NVR kind, both a device ID and an NRS ID are needed, and both are
                // refilled from the values butOpen_Click saved after the last successful open. For
                // any other kind, the first box is relabelled as a channel and the NRS fields are
                // hidden.
                if (this.sdk.SDKKind == NZSDK.SDKKinds.NVR)
                {
                    this.lblDeviceID.Text = "Device ID : ";
                    this.txtDeviceID.Text = Properties.Settings.Default.NZSDK_NvrLiveLastDeviceId;
                    this.lblNrsID.Visible = true;
                    this.txtNrsID.Visible = true;
                    this.txtNrsID.Text = Properties.Settings.Default.NZSDK_NvrLiveLastNrsId;
                }
                else
                {
                    this.lblDeviceID.Text = "Channel : ";
                    this.txtDeviceID.Text = Properties.Settings.Default.NZSDK_NrsLiveLastDeviceId;
                    this.lblNrsID.Visible = false;
                    this.txtNrsID.Visible = false;
                }
            }
        }

        #region Protected Properties

        /// <summary>
        /// Parses the text again on every read. Empty or non-numeric text throws FormatException;
        /// for example, "12" gives 12 and "" throws. Most handlers read this property before
        /// calling the SDK.
        /// </summary>
        protected int DeviceID { get { return int.Parse(this.txtDeviceID.Text); } }

        /// <summary>
        /// NRS 서버 ID
        /// </summary>
        protected int NrsID { get { return int.Parse(this.txtNrsID.Text); } }

        /// <summary>
        /// 스트림 번호 (1=High , 2=Low)
        /// </summary>
        protected int StreamNumber { get { return this.chkHighStream.Checked ? 1 : 2; } }

        /// <summary>
        /// PTZ 속도 (1 ~ 10)
        /// 작을수록 느림
        /// </summary>
        protected int PtzSpeed { get { return int.Parse(this.txtPtzSpeed.Text); } }

        /// <summary>
        /// PTZ 프리셋 번호 (1~)
        /// </summary>
        protected int PresetNumber { get { return int.Parse(this.txtPreset.Text); } }

        #endregion

        #region Protected Methods

        /// <summary>
        /// FormLoad 이벤트
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event before the dialog is set up.
            base.OnLoad(e);

            // The dialog opens in the folder of the executing assembly. FileName is cleared
            // because the designer set it to "openFileDialog1", which would otherwise appear in
            // the dialog's file box.
            this.openFileDialog1.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            this.openFileDialog1.FileName = string.Empty;
        }

        /// <summary>
        /// 영상 재생 종료 (스트림,연결 닫기)
        /// </summary>
        public void Close()
        {
            // Holding the lock keeps the stream thread from running UpdateStreamStatus while the
            // streams are being closed.
            lock (this.objDispatcher)
            {
                // Audio and event are closed according to the checkboxes as they stand when Close
                // runs.
                if (this.chkAudio.Checked)
                    this.sdk.CloseAudio(this.DeviceID, this.StreamNumber);

                if (this.chkEvent.Checked)
                    this.sdk.CloseEvent();

                // StreamNumber is read from chkHighStream at this moment and passed together with
                // the device ID.
                this.sdk.CloseVideo(this.DeviceID, this.StreamNumber);
            }

            // This is null when nothing was opened or after an earlier close, so the join is
            // skipped. The lock is not held here, so a status update can finish while the thread
            // is joined.
            if (this.streamDispatcher != null)
            {
                // The flag must be set before the join; otherwise the loop never ends and the join
                // always waits the full timeout.
                this.exitStreamDispatcher = true;

                // Waits up to 5000 ms for the loop to see the flag. If the thread is still running
                // after that, it is aborted, and the finally block in OnStreamHandler still frees
                // its buffer.
                if (!this.streamDispatcher.Join(5000))
                    this.streamDispatcher.Abort();

                this.streamDispatcher = null;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 영상열기 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butOpen_Click(object sender, System.EventArgs e)
        {
            // Clears the event state before the new stream thread can report any event.
            this.motionEventRaised = false;
            this.alarmEventRaised = false;

            // Read before the stream thread starts, so text that is not a number throws with no
            // thread left running.
            int deviceId = this.DeviceID;

            // 스트림 처리 쓰레드 시작
            this.streamDispatcher = new Thread(OnStreamHandler);
            // The flag is reset before Start. A true value left over from the last Close would
            // otherwise end the new loop on its first check.
            this.exitStreamDispatcher = false;
            // The thread argument is the NRS ID for the NVR kind and 0 otherwise. OnStreamHandler
            // casts it back to int and uses it only in the NVR GetStream call. The thread starts
            // before OpenVideo, so polling is already running when the video opens.
            this.streamDispatcher.Start(this.sdk.SDKKind == NZSDK.SDKKinds.NVR ? this.NrsID : 0);

            // 영상 열기
            if (!this.sdk.OpenVideo(deviceId, this.StreamNumber, this.pictureBox1.Handle))
            {
                // 영상 열기 실패시 스트림 처리 쓰레드 종료
                this.exitStreamDispatcher = true;

                // Undoes the thread start when OpenVideo returns false. Open stays enabled and the
                // ID box stays editable, so the user can correct the input and try again.
                if (!this.streamDispatcher.Join(5000))
                    this.streamDispatcher.Abort();

                this.streamDispatcher = null;
            }
            else
            {
                // 영상 표시 크기 조절
                this.sdk.ViewResize(this.DeviceID, this.StreamNumber);
                // 블럭 표시 사용 안 함
                this.sdk.ViewShowSelection(this.DeviceID, this.StreamNumber, false);
                // 이름 표시
                this.sdk.ViewShowName(this.DeviceID, this.StreamNumber, "테스트", 20);

                // 오디오 열기
                if (this.chkAudio.Checked)
                    this.sdk.OpenAudio(this.DeviceID, this.StreamNumber, true);

                // The event channel is opened with the device ID passed as a string.
                if (this.chkEvent.Checked)
                    this.sdk.OpenEvent(this.DeviceID.ToString());

                // 최근 접속 ID 기억
                if (this.sdk.SDKKind == NZSDK.SDKKinds.NVR)
                {
                    // These saved IDs are what the SDK setter puts back into the boxes the next
                    // time the SDK object is assigned.
                    Properties.Settings.Default.NZSDK_NvrLiveLastDeviceId = this.txtDeviceID.Text;
                    Properties.Settings.Default.NZSDK_NvrLiveLastNrsId = this.txtNrsID.Text;
                }
                else
                    Properties.Settings.Default.NZSDK_NrsLiveLastDeviceId = this.txtDeviceID.Text;

                // Writes the changed settings to the user settings store; without this they last
                // only for the current run.
                Properties.Settings.Default.Save();

                // 영상열기 버튼 비활성화
                this.butOpen.Enabled = false;
                // The ID stays as opened until Close, which closes the video by it.
                this.txtDeviceID.ReadOnly = true;
            }
        }

        /// <summary>
        /// 영상닫기 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butClose_Click(object sender, System.EventArgs e)
        {
            // Close stops the streams and the thread first; only then is Open made usable again.
            this.Close();

            // 영상열기 버튼 활성화
            this.butOpen.Enabled = true;
            // The ID can be edited again now that no video is open under it.
            this.txtDeviceID.ReadOnly = false;
        }

        /// <summary>
        /// 스트림 처리 쓰레드의 이벤트 핸들러
        /// NZSDK의 GetStream() 함수로 스트림을 가져와 처리
        /// </summary>
        /// <param name="obj"></param>
        private void OnStreamHandler(object obj)
        {
            // NZSDK.GetStream()의 두번째 인자로 넘길 데이터를 메모리 공간 할당
            IntPtr streamBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NZSDK.Stream)));

            // The loop polls until the UI thread sets exitStreamDispatcher; the buffer allocated
            // above is freed in the finally below, also when the thread is aborted or a call throws.
            try
            {
                while (!this.exitStreamDispatcher)
                {
                    // Stays false when neither GetStream call produced data. In that case the loop
                    // yields and polls again.
                    bool bResult = false;

                    // The NVR kind fetches from a Live session on the NRS server passed as the
                    // thread argument. Other kinds use the overload that takes only the buffer.
                    if (this.sdk.SDKKind == NZSDK.SDKKinds.NVR)
                        bResult = this.sdk.GetStream(NZSDK.SessionTypes.Live, (int)obj, streamBuffer);
                    else
                        bResult = this.sdk.GetStream(streamBuffer);

                    // On false, Thread.Sleep(0) in the else branch gives up the rest of the time
                    // slice, then the loop polls again.
                    if (bResult)
                    {
                        // The finally block returns the stream to NZSDK after every successful
                        // GetStream, even if PtrToStructure or the status update throws.
                        try
                        {
                            // NZSDK가 넘겨준 스트림 데이터 해석
                            NZSDK.Stream stream = (NZSDK.Stream)Marshal.PtrToStructure(streamBuffer, typeof(NZSDK.Stream));

                            // Audio frames are taken and released without further handling. Stream
                            // types other than video, audio and event fall through the switch
                            // unhandled.
                            switch (stream.Type)
                            {
                                case NZSDK.StreamTypes.Video:
                                    // 비디오 프레임인 경우
                                    if (stream.Data.Video.Codec != NZSDK.CodecKinds.YUV420P)
                                    {
                                        // Frames with the YUV420P codec are skipped. A status
                                        // update happens only when width, height or codec changes.
                                        // For example, a stream of 1920x1080 frames with the same
                                        // codec updates once. A later 1280x720 frame updates
                                        // again, and the frames after it do not.
                                        if (this.videoWidth != stream.Data.Video.Width ||
                                            this.videoHeight != stream.Data.Video.Height ||
                                            this.videoCodec != stream.Data.Video.Codec)
                                        {
                                            // The fields are written before the update because
                                            // UpdateStreamStatus reads them later on the UI
                                            // thread.
                                            this.videoWidth = stream.Data.Video.Width;
                                            this.videoHeight = stream.Data.Video.Height;
                                            this.videoCodec = stream.Data.Video.Codec;

                                            // UpdateStreamStatus runs under objDispatcher, the same lock
                                            // Close holds while it closes the streams.
                                            lock (this.objDispatcher)
                                            {
                                                this.UpdateStreamStatus();
                                            }
                                        }
                                    }
                                    break;
                                case NZSDK.StreamTypes.Audio:
                                    // 오디오 프레임인 경우
                                    break;
                                case NZSDK.StreamTypes.Event:
                                    // 이벤트 발생인 경우
                                    switch (stream.Data.Event.Event)
                                    {
                                        case NZSDK.EventTypes.Motion:
                                            // Only a transition counts: Triggered true after true
                                            // does nothing, while true after false sets the flag
                                            // and refreshes the status.
                                            if (this.motionEventRaised != stream.Data.Event.Triggered)
                                            {
                                                this.motionEventRaised = stream.Data.Event.Triggered;

                                                lock (this.objDispatcher)
                                                {
                                                    this.UpdateStreamStatus();
                                                }
                                            }
                                            break;
                                        case NZSDK.EventTypes.Alarm:
                                            // Same transition rule as motion, tracked separately
                                            // so each event type can turn on and off on its own.
                                            if (this.alarmEventRaised != stream.Data.Event.Triggered)
                                            {
                                                this.alarmEventRaised = stream.Data.Event.Triggered;
                                        
                                                lock (this.objDispatcher)
                                                {
                                                    this.UpdateStreamStatus();
                                                }
                                            }
                                            break;
                                    }
                                    break;
                            }
                        }
                        finally
                        {
                            // 사용한 스트림 데이터는 직접 NZSDK에 반납해야 함
                            this.sdk.ReleaseStream(streamBuffer);
                        }
                    }
                    else
                        Thread.Sleep(0);
                }
            }
            finally
            {
                // 할당 받은 메모리 공간 해제
                Marshal.FreeHGlobal(streamBuffer);
            }
        }

        /// <summary>
        /// 스트림 이벤트에 따른 정보 갱신
        /// </summary>
        private void UpdateStreamStatus()
        {
            // 폼에 속해 있지 않은 스트림 처리 쓰레드에서 GUI 관련 갱신시
            // InvokeRequired == true 라면 Invoke( 델리게이트 ) 호출 필요
            if (this.InvokeRequired)
            {
                // This posts the call to the UI thread. BeginInvoke does not wait for it, so a
                // busy or closing UI thread never holds up this stream thread.
                MethodInvoker methodInvoker = () =>
                {
                    // The delegate runs on the UI thread, where InvokeRequired is false, so this
                    // second call takes the else branch and writes the text.
                    this.UpdateStreamStatus();
                };

                this.BeginInvoke(methodInvoker);
            }
            else
            {
                // For example, 1920, 1080 and a codec value give "Resolution : 1920 x 1080, Codec
                // : " followed by the codec's enum name.
                string streamStatus = string.Format("Resolution : {0} x {1}, Codec : {2}", this.videoWidth, this.videoHeight, this.videoCodec);

                // Active events are joined with "|". Both active gives " , Events : Motion|Alarm",
                // only alarm gives " , Events : Alarm", and none adds no events part.
                string strEvents = string.Empty;
                if (this.motionEventRaised)
                    strEvents += "Motion";

                if (this.alarmEventRaised)
                {
                    if (!string.IsNullOrEmpty(strEvents))
                        strEvents += "|";
                    strEvents += "Alarm";
                }
                    
                if (!string.IsNullOrEmpty(strEvents))
                    streamStatus += string.Format(" , Events : {0}", strEvents);

                // Replaces the previous text instead of appending, so the box always shows only
                // the latest state.
                this.txtStreamStatus.Text = streamStatus;
            }
        }

        /// <summary>
        /// 영상 표시 크기 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            // Returns before any SDK object is assigned. Once one is assigned, DeviceID is parsed
            // here as well, on every size change.
            if (this.sdk == null)
                return;

            // 영상 표시 크기 다시 조절
            this.sdk.ViewResize(this.DeviceID, this.StreamNumber);
        }

        #region PTZ 관련

        /// <summary>
        /// Each direction pair follows the same pattern. MouseDown starts movement at PtzSpeed
        /// (default "5"), and MouseUp sends the same direction with speed 0, so the camera moves
        /// only while the button is held.
        /// </summary>
        private void butPtzLU_MouseDown(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.LeftUp, this.DeviceID, this.PtzSpeed); }
        private void butPtzLU_MouseUp(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.LeftUp, this.DeviceID, 0); }

        private void butPtzU_MouseDown(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.Up, this.DeviceID, this.PtzSpeed); }
        private void butPtzU_MouseUp(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.Up, this.DeviceID, 0); }

        private void butPtzRU_MouseDown(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.RightUp, this.DeviceID, this.PtzSpeed); }
        private void butPtzRU_MouseUp(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.RightUp, this.DeviceID, 0); }

        private void butPtzL_MouseDown(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.Left, this.DeviceID, this.PtzSpeed); }
        private void butPtzL_MouseUp(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.Left, this.DeviceID, 0); }

        private void butPtzR_MouseDown(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.Right, this.DeviceID, this.PtzSpeed); }
        private void butPtzR_MouseUp(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.Right, this.DeviceID, 0); }

        private void butPtzLD_MouseDown(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.LeftDown, this.DeviceID, this.PtzSpeed); }
        private void butPtzLD_MouseUp(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.LeftDown, this.DeviceID, 0); }

        private void butPtzD_MouseDown(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.Down, this.DeviceID, this.PtzSpeed); }
        private void butPtzD_MouseUp(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.Down, this.DeviceID, 0); }

        private void butPtzRD_MouseDown(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.RightDown, this.DeviceID, this.PtzSpeed); }
        private void butPtzRD_MouseUp(object sender, MouseEventArgs e)
        { this.sdk.PanTiltControl(NZSDK.PtzDirection.RightDown, this.DeviceID, 0); }
        
        /// <summary>
        /// Zoom uses the same press-and-release pattern: Tele or Wide at PtzSpeed on press, and
        /// speed 0 on release.
        /// </summary>
        private void butTele_MouseDown(object sender, MouseEventArgs e)
        { this.sdk.ZoomControl(NZSDK.ZoomMethod.Tele, this.DeviceID, this.PtzSpeed); }
        private void butTele_MouseUp(object sender, MouseEventArgs e)
        { this.sdk.ZoomControl(NZSDK.ZoomMethod.Tele, this.DeviceID, 0); }

        private void butWide_MouseDown(object sender, MouseEventArgs e)
        { this.sdk.ZoomControl(NZSDK.ZoomMethod.Wide, this.DeviceID, this.PtzSpeed); }
        private void butWide_MouseUp(object sender, MouseEventArgs e)
        { this.sdk.ZoomControl(NZSDK.ZoomMethod.Wide, this.DeviceID, 0); }
        
        /// <summary>
        /// Passes the number parsed from txtPreset (default "1") together with the device ID.
        /// </summary>
        private void butPresetSet_Click(object sender, EventArgs e)
        {
            this.sdk.SetPtzPreset(this.DeviceID, this.PresetNumber);
        }

        private void butPresetMove_Click(object sender, EventArgs e)
        {
            // Uses the same preset number box as Set, so Set and Move with one value refer to the
            // same preset.
            this.sdk.MovePtzPreset(this.DeviceID, this.PresetNumber);
        }

        /// <summary>
        /// Start and Stop for the tour take only the device ID and no preset number.
        /// </summary>
        private void butTourStart_Click(object sender, EventArgs e)
        {
            this.sdk.StartPresetTour(this.DeviceID);
        }

        private void butTourStop_Click(object sender, EventArgs e)
        {
            this.sdk.StopPresetTour(this.DeviceID);
        }
        #endregion

        #region Position 관련
        private void butPositionSpec_Click(object sender, EventArgs e)
        {
            // The returned specification is formatted into the read-only box as support flags
            // followed by min~max ranges for pan, tilt and zoom.
            NZSDK.PtzPositionSpecification spec = this.sdk.GetPtzPositionSpecification(this.DeviceID);
            this.txtPositionSpec.Text = string.Format("SupportPanTilt={0}, SupportZoom={1}, Pan={2}~{3}, Tilt={4}~{5}, Zoom={6}~{7}",
                spec.SupportPanTiltPosition, spec.SupportZoomPosition,
                spec.MinPanPosition, spec.MaxPanPosition, spec.MinTiltPosition, spec.MaxTiltPosition, spec.MinZoomPosition, spec.MaxZoomPosition);
        }

        private void butGetPosition_Click(object sender, EventArgs e)
        {
            // Fills the read-only top row. The bottom row is left alone, so values typed for Set
            // are kept.
            NZSDK.PtzPosition position = this.sdk.GetPtzPosition(this.DeviceID);

            this.txtPositionPanR.Text = position.PanPosition.ToString();
            this.txtPositionTiltR.Text = position.TiltPosition.ToString();
            this.txtPositionZoomR.Text = position.ZoomPosition.ToString();
        }

        private void butSetPosition_Click(object sender, EventArgs e)
        {
            NZSDK.PtzPosition position = new NZSDK.PtzPosition();
            position.PanPosition = Convert.ToDouble(this.txtPositionPanW.Text);
            position.TiltPosition = Convert.ToDouble(this.txtPositionTiltW.Text);
            position.ZoomPosition = Convert.ToDouble(this.txtPositionZoomW.Text);

            this.sdk.SetPtzPosition(this.DeviceID, position);
        }

        #endregion

        #region Talk 관련
        private void butTalkStart_Click(object sender, EventArgs e)
        {
            // The buttons change only when StartTalk succeeds. On success, Talk start and both
            // wave buttons are disabled, so only Talk Stop stays usable.
            if (!this.sdk.StartTalk(this.DeviceID, this.StreamNumber))
                return;

            this.butTalkStart.Enabled = false;
            this.butPlayWaveStart.Enabled = false;
            this.butPlayWaveStop.Enabled = false;
        }

        private void butTalkStop_Click(object sender, EventArgs e)
        { 
            // The StopTalk result is not checked. All three buttons are enabled again in any case.
            this.sdk.StopTalk(this.DeviceID, this.StreamNumber);

            this.butTalkStart.Enabled = true;
            this.butPlayWaveStart.Enabled = true;
            this.butPlayWaveStop.Enabled = true;
        }

        private void butAudioFileBrowse_Click(object sender, EventArgs e)
        {
            // Only OK changes the path; a cancelled dialog leaves the previous text in place.
            if (this.openFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;

            this.txtAudioFile.Text = this.openFileDialog1.FileName;
        }

        private void butPlayWaveStart_Click(object sender, EventArgs e)
        {
            // An empty path or a file that does not exist returns at once, with no SDK call and no
            // button change.
            if (string.IsNullOrEmpty(this.txtAudioFile.Text) || !File.Exists(this.txtAudioFile.Text))
                return;

            // After this call, Play and both Talk buttons are disabled, so only the wave Stop
            // button stays usable.
            this.sdk.StartSendWave(this.DeviceID, this.StreamNumber, this.txtAudioFile.Text);

            this.butPlayWaveStart.Enabled = false;
            this.butTalkStart.Enabled = false;
            this.butTalkStop.Enabled = false;
        }

        private void butPlayWaveStop_Click(object sender, EventArgs e)
        {
            // Undoes the button changes made by Play by enabling Play and both Talk buttons again.
            this.sdk.StopSendWave(this.DeviceID, this.StreamNumber);

            this.butPlayWaveStart.Enabled = true;
            this.butTalkStart.Enabled = true;
            this.butTalkStop.Enabled = true;
        }

        #endregion

        #endregion
    }
}
