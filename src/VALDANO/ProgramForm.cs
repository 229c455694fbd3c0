/*
 * Runs one read or one write of the device block table over the serial port, on a BackgroundWorker
 * so the window stays responsive. The timer fires once after the form appears and starts the
 * transfer, so the hidden OK and Cancel buttons are not needed to begin. DoWork opens the port and
 * calls ReadData or WriteData, which report the current block index as progress and leave any
 * failure text in strMessage. RunWorkerCompleted shows the result, reloads form data on success
 * and closes the form, while FormClosing refuses to close as long as IsProgram is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace VALDANO
{
    public class ProgramForm : FrmParent
    {
        private bool showPassword = false;
        /// <summary>
        /// True from the moment a transfer starts until RunWorkerCompleted finishes; FormClosing
        /// uses it to keep the window open during the transfer.
        /// </summary>
        private bool IsProgram;
        /// <summary>
        /// Set only by the constructor: true reads every block from the device into the cache,
        /// false sends the cache to the device.
        /// </summary>
        private bool IsRead;
        private string strBandWrongMsg;
        private string strCloseMsg;
        private string strInterruptedMsg;
        /// <summary>
        /// Failure text written on the worker thread and read by RunWorkerCompleted. Null or empty
        /// means the transfer succeeded, and it is cleared after being shown.
        /// </summary>
        private string strMessage;
        private string strModelVdtionFailedMsg;
        private string strModelWrongMsg;
        private string strNoResponseMsg;
        private string strOpenPortFailedMsg;
        private string strPasswordWrongMsg;
        ZalriLinDataProcess bdp = new ZalriLinDataProcess();
        ZalriLinSerialPort bfSerialPort = new ZalriLinSerialPort();

        /// <summary>
        /// Highest block index for both loops, which run from 0 to this value inclusive, and also
        /// the progress bar maximum. ProgramForm_Load lowers it by 104, from 167 to 63, when the
        /// helper reports no channel support, so such a device transfers blocks 0 to 63, 64 in all.
        /// </summary>
        int maxWriteCount = 167;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OKBtn;
        private System.ComponentModel.BackgroundWorker ProgramBackgroundWorker;
        private System.Windows.Forms.ProgressBar ProgramPGBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Leaves IsRead false and does not call InitUItxt, so the title and every message string
        /// stay at their defaults.
        /// </summary>
        public ProgramForm()
        {
            InitializeComponent();
        }

        public ProgramForm(bool isRead)
        {
            IsRead = isRead;
            InitializeComponent();
            InitUItxt();
            // An alpha of 10 keeps the button's own colour but makes it almost fully transparent.
            OKBtn.BackColor = Color.FromArgb(10, OKBtn.BackColor);
            CancelBtn.BackColor = Color.FromArgb(10, CancelBtn.BackColor);
            IsProgram = false;
        }
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Fills the title and every message text from the UI text table loaded at startup. The
        /// title depends on IsRead, so IsRead must be set before this runs, as the constructor
        /// does.
        /// </summary>
        private void InitUItxt()
        {
            if (IsRead)
            {
                Text = ZalriLinUITextLib.uiTextArry[10][0];
            }
            else
            {
                Text = ZalriLinUITextLib.uiTextArry[10][1];
            }

            OKBtn.Text = ZalriLinUITextLib.uiTextArry[11][3];
            CancelBtn.Text = ZalriLinUITextLib.uiTextArry[11][0];
            strOpenPortFailedMsg = ZalriLinUITextLib.uiTextArry[12][6];
            strNoResponseMsg = ZalriLinUITextLib.uiTextArry[12][7];
            strModelVdtionFailedMsg = ZalriLinUITextLib.uiTextArry[12][8];
            strModelWrongMsg = ZalriLinUITextLib.uiTextArry[12][9];
            strBandWrongMsg = ZalriLinUITextLib.uiTextArry[12][10];
            strPasswordWrongMsg = ZalriLinUITextLib.uiTextArry[12][11];
            strInterruptedMsg = ZalriLinUITextLib.uiTextArry[12][12];
            strCloseMsg = ZalriLinUITextLib.uiTextArry[12][13];
        }
        /// <summary>
        /// IsProgram is set before the worker starts so that a close request arriving during the
        /// transfer is refused. Both buttons stay disabled for the same span.
        /// </summary>
        private void OKBtn_Click(object sender, EventArgs e)
        {
            IsProgram = true;
            this.OKBtn.Enabled = false;
            this.CancelBtn.Enabled = false;
            this.ProgramBackgroundWorker.RunWorkerAsync();
        }
        private void ProgramBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Closing first lets the port be reopened with the port name and baud currently held
            // in the data library.
            bfSerialPort.ClosePort();
            bfSerialPort.SetPort(Renvenex.DataLibrary.portName, Renvenex.DataLibrary.baud, 8, Parity.None, StopBits.One, 1000, 1000);
            if (bfSerialPort.OpenPort())
            {
                if (IsRead)
                {
                    ReadData(worker, e);
                }
                else
                {
                    WriteData(worker, e);
                }
            }
            else
            {
                strMessage = strOpenPortFailedMsg;
            }
        }
        /// <summary>
        /// ReportProgress is given block indices rather than percentages. This works because the
        /// bar's Maximum equals maxWriteCount.
        /// </summary>
        private void ProgramBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProgramPGBar.Value = e.ProgressPercentage;
        }
        private void ProgramBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown by the background work counts as an interrupted transfer.
            if (e.Error != null && string.IsNullOrEmpty(strMessage))
            {
                strMessage = strInterruptedMsg;
            }
            // This test uses the bar value and e.Error, not strMessage. The bar reaches
            // maxWriteCount once the last index has been reported.
            if (IsRead && e.Error == null && ProgramPGBar.Value == maxWriteCount)//如果是读取全部参数 读取成功后给控件赋值.
            {
                ZalriLinDataLib.ChannelFormDataLoad();
            }

            // Any failure text, including the open-port, password and no-response ones, resets the
            // bar and is shown once. The success branch runs only when nothing was set.
            if (!string.IsNullOrEmpty(strMessage))
            {
                ProgramPGBar.Value = 0;
                MessageBox.Show(this, strMessage);
                strMessage = null;
            }
            else
            {
                if (!IsRead)
                {
                    Renvenex.AddSerialNo = Renvenex.DataLibrary.deviceInfo.SerialNumber;
                    ZalriLinDataLib.DeviceFormDataLoad();
                }
                MessageBox.Show(this, "操作成功");
                ProgramPGBar.Value = 0;
            }
            OKBtn.Enabled = true;
            CancelBtn.Enabled = true;
            IsProgram = false;
            // IsProgram is cleared just before Close, so FormClosing does not cancel this close.
            this.Close();
        }
        private void ProgramForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsProgram)
            {
                MessageBox.Show(this, strCloseMsg);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Steps run in a fixed order: start programming mode, check the password, connect, then
        /// read each block into RWCache. When the last index reads successfully, programming mode
        /// ends and ReadCoding runs on the filled cache.
        /// </summary>
        private void ReadData(BackgroundWorker worker, DoWorkEventArgs e)
        {
            bfSerialPort.Read = true;
            bfSerialPort.Write = false;
            // A new 250-row cache replaces the old one, so rows above maxWriteCount stay null
            // after a read.
            Renvenex.DataLibrary.RWCache = new byte[250][];
            if (bfSerialPort.StarProgram())
            {
                if (bfSerialPort.CheckPassword(Renvenex.DataLibrary.password, Renvenex.SuperMode))
                {
                    if (!bfSerialPort.Connect())
                    {
                        strMessage = strNoResponseMsg;
                        bfSerialPort.EndProgram();
                        worker.ReportProgress(maxWriteCount);
                        return;
                    }
                    for (int i = 0; i <= maxWriteCount; i++)
                    {
                        // Each block gets a fresh 69-byte buffer before ReadFrequency fills it,
                        // and the row index is passed as the block number.
                        Renvenex.DataLibrary.RWCache[i] = new byte[69];
                        if (bfSerialPort.ReadFrequency(Renvenex.DataLibrary.RWCache[i], (byte)i))
                        {
                            worker.ReportProgress(i);
                            if (i == maxWriteCount)
                            {
                                bfSerialPort.EndProgram();
                                worker.ReportProgress(maxWriteCount);
                                bdp.ReadCoding();
                            }
                        }
                        else
                        {
                            strMessage = strInterruptedMsg;
                            return;
                        }
                    }
                }
                else
                    strMessage = strPasswordWrongMsg;
            }
            else
            {
                strMessage = strNoResponseMsg;
            }
        }
        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        private void WriteData(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // WriteCoding runs before programming mode starts. After it, the same start, password
            // and connect order as ReadData is followed.
            bfSerialPort.Read = false;
            bfSerialPort.Write = true;
            bdp.WriteCoding();

            if (bfSerialPort.StarProgram())
            {
                if (bfSerialPort.CheckPassword(Renvenex.DataLibrary.password, Renvenex.SuperMode))
                {
                    if (!bfSerialPort.Connect())
                    {
                        strMessage = strNoResponseMsg;
                        bfSerialPort.EndProgram();
                        worker.ReportProgress(maxWriteCount);
                        return;
                    }
                    //先读取设备信息
                    if (!Renvenex.WriteHardInfo)//如果无需写入则读取
                    {
                        // When hardware info is not being written, rows 16 to 19 are first read
                        // back from the device, and ReadDeviceInfo then runs on the values the
                        // device already holds.
                        for (int i = 16; i <= 19; i++)
                        {
                            Renvenex.DataLibrary.RWCache[i] = new byte[69];
                            if (!bfSerialPort.ReadFrequency(Renvenex.DataLibrary.RWCache[i], (byte)i))
                            {
                                strMessage = strInterruptedMsg;
                                return;
                            }
                        }
                        bdp.ReadDeviceInfo();
                    }

                    // The format "yyyyMMdd" always yields 8 ASCII bytes. They are copied into row
                    // 8 from offset 4 before any block is sent, so block 8 carries the new date.
                    Renvenex.DataLibrary.deviceInfo.LastProgramDate = DateTime.Now.ToString("yyyyMMdd");
                    byte[] vs = System.Text.Encoding.ASCII.GetBytes(Renvenex.DataLibrary.deviceInfo.LastProgramDate);
                    Array.Copy(vs, 0, Renvenex.DataLibrary.RWCache[8], 4, vs.Length);

                    bool isWrite = false;
                    //如果需要写入则写入到设备
                    for (int i = 0; i <= maxWriteCount; i++)
                    {
                        // isWrite starts true on every pass. The special cases below set it false
                        // after sending their own partial frame, so the generic full-block write
                        // is skipped for those rows while progress is still reported.
                        isWrite = true;
                        //写入密码
                        if (i == 3)
                        {
                            // Block 3 is always sent as a partial frame: 48 bytes from offset 4
                            // normally, or 64 bytes when the password is written together. In both
                            // cases the frame length is the byte count plus 5.
                            if (!Renvenex.WritePasswordTogether)
                            {
                                byte[] data = new byte[53];
                                Array.Copy(Renvenex.DataLibrary.RWCache[i], 4, data, 4, 48);
                                bfSerialPort.WriteFrequency(data, 0x00, 0xC0, 53);
                                isWrite = false;
                            }
                            else
                            {
                                byte[] data = new byte[69];
                                Array.Copy(Renvenex.DataLibrary.RWCache[i], 4, data, 4, 64);
                                bfSerialPort.WriteFrequency(data, 0x00, 0xC0, 69);
                                isWrite = false;
                            }
                        }
                        //写入序列号
                        if (i >= 16 && i <= 19)
                        {

                            // For rows 16 to 19, Factory or Manager mode with WriteHardInfo sends
                            // the full blocks. Factory or Manager without it sends only 16 bytes
                            // taken from offset 52 of row 16 and skips rows 17 to 19. Any other
                            // mode sends none of these rows.
                            if (Renvenex.THOperatorMode == OperatorMode.Factory || Renvenex.THOperatorMode == OperatorMode.Manager)
                            {
                                if (Renvenex.WriteHardInfo)
                                {
                                    isWrite = true;
                                }
                                else
                                {
                                    if (i == 16)
                                    {
                                        byte[] data = new byte[21];
                                        Array.Copy(Renvenex.DataLibrary.RWCache[i], 52, data, 4, 16);
                                        bfSerialPort.WriteFrequency(data, 0x04, 0x30, 21);
                                    }
                                    isWrite = false;
                                }
                            }
                            else
                            {
                                //非出厂模式无法写入序列号
                                isWrite = false;
                            }

                        }
                        //写入通讯录信息
                        if (i >= 32 && i <= 63)
                        {
                            // When address-book writing is off, i jumps to 63 on row 32, so rows
                            // 32 to 62 are never sent. In that same pass row 63 is only reported
                            // as progress, and the loop then carries on at 64 when maxWriteCount
                            // is larger. With maxWriteCount at 63, the loop ends there and
                            // programming mode is ended in the non-write branch.
                            if (!Renvenex.WriteTelphone)
                            {
                                i = 63;//连带之后的信息不发送，让转到for循环+1变成64跳出循环
                            }
                            isWrite = Renvenex.WriteTelphone;
                        }

                        //写入频道赋值, 根据不同的通道机种写入

                        if (i == 5)
                        {
                            // Block 5 layout follows the helper flags. Analog with DualMode sends
                            // 64 bytes, DualMode alone sends 36, Analog alone sends 32 bytes plus
                            // a second 9-byte frame copied from offset 40, and neither sends 32.
                            // Every frame places the data from offset 4 and is 5 bytes longer than
                            // the copied count, for example 36 bytes gives 41.
                            byte[] data0105 = new byte[41];
                            if (Renvenex.helper.Analog && Renvenex.helper.DualMode)
                            {
                                data0105 = new byte[69];
                                Array.Copy(Renvenex.DataLibrary.RWCache[i], 4, data0105, 4, 64);
                                bfSerialPort.WriteFrequency(data0105, 0x01, 0x40, 69);
                            }
                            else if (Renvenex.helper.DualMode)
                            {
                                data0105 = new byte[41];
                                Array.Copy(Renvenex.DataLibrary.RWCache[i], 4, data0105, 4, 36);
                                bfSerialPort.WriteFrequency(data0105, 0x01, 0x40, 41);
                            }
                            else if (Renvenex.helper.Analog)
                            {//两个频道块
                                data0105 = new byte[37];
                                Array.Copy(Renvenex.DataLibrary.RWCache[i], 4, data0105, 4, 32);
                                bfSerialPort.WriteFrequency(data0105, 0x01, 64, 37);

                                data0105 = new byte[14];
                                Array.Copy(Renvenex.DataLibrary.RWCache[i], 40, data0105, 4, 9);
                                bfSerialPort.WriteFrequency(data0105, 0x01, 100, 14);
                            }
                            else
                            {
                                data0105 = new byte[37];
                                Array.Copy(Renvenex.DataLibrary.RWCache[i], 4, data0105, 4, 32);
                                bfSerialPort.WriteFrequency(data0105, 0x01, 64, 37);
                            }
                            isWrite = false;
                        }
                        //写入数据
                        if (isWrite)
                        {
                            // A failed full-block write ends the transfer with the interrupted
                            // message. On the last index, programming mode ends in either branch.
                            if (bfSerialPort.WriteFrequency(Renvenex.DataLibrary.RWCache[i], (byte)i))
                            {
                                worker.ReportProgress(i);
                                if (i == maxWriteCount)
                                {
                                    bfSerialPort.EndProgram();
                                    worker.ReportProgress(maxWriteCount);
                                }
                            }
                            else
                            {
                                strMessage = strInterruptedMsg;
                                return;
                            }
                        }
                        else
                        {
                            worker.ReportProgress(i);
                            if (i == maxWriteCount)
                            {
                                bfSerialPort.EndProgram();
                                worker.ReportProgress(maxWriteCount);
                            }

                        }
                    }
                }
                else
                    strMessage = strPasswordWrongMsg;
            }
            else
            {
                strMessage = strNoResponseMsg;
            }
        }
        /// <summary>
        /// Both branches apply the same channel adjustment. Load is where maxWriteCount is fixed
        /// for this form, and it must happen before the worker starts because both loops and the
        /// bar read it.
        /// </summary>
        private void ProgramForm_Load(object sender, EventArgs e)
        {

            if (!IsRead)
            {
                //判断通道机型
                if (!Renvenex.helper.Channel)
                {
                    maxWriteCount -= 104;
                }
                ProgramPGBar.Maximum = maxWriteCount;
            }
            else
            {
                //判断通道机型
                if (!Renvenex.helper.Channel)
                {
                    maxWriteCount -= 104;
                }
                ProgramPGBar.Maximum = maxWriteCount;
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts the transfer on the first tick and then disables the timer, so RunWorkerAsync is
        /// not called a second time while the worker is busy.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            OKBtn_Click(this, null);
            timer1.Enabled = false;
        }

        /// <summary>
        /// The designer container owns timer1, so disposing it stops the timer along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bar maximum set here is overwritten in Load. The worker reports progress, the
        /// buttons, label, password box and picture are hidden, and timer1 is enabled with a 500 ms
        /// interval, so the transfer begins without user input.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ProgramPGBar = new System.Windows.Forms.ProgressBar();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ProgramBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ProgramPGBar
            // 
            this.ProgramPGBar.Location = new System.Drawing.Point(12, 22);
            this.ProgramPGBar.Maximum = 167;
            this.ProgramPGBar.Name = "ProgramPGBar";
            this.ProgramPGBar.Size = new System.Drawing.Size(436, 23);
            this.ProgramPGBar.Step = 1;
            this.ProgramPGBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgramPGBar.TabIndex = 1;
            // 
            // OKBtn
            // 
            this.OKBtn.AutoSize = true;
            this.OKBtn.Location = new System.Drawing.Point(117, 76);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 26);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Visible = false;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(282, 76);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 26);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Visible = false;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // ProgramBackgroundWorker
            // 
            this.ProgramBackgroundWorker.WorkerReportsProgress = true;
            this.ProgramBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ProgramBackgroundWorker_DoWork);
            this.ProgramBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ProgramBackgroundWorker_ProgressChanged);
            this.ProgramBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ProgramBackgroundWorker_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(122, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "";
            this.label1.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(165, 51);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(192, 21);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::VALDANO.Properties.Resources.close;
            this.pictureBox1.Location = new System.Drawing.Point(361, 46);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ProgramForm
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(460, 84);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.ProgramPGBar);
            this.DoubleBuffered = true;
            this.HelpButton = true;
            this.Name = "ProgramForm";
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgramForm_FormClosing);
            this.Load += new System.EventHandler(this.ProgramForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
