/*
 * A form that shows the identity fields of the shared Renvenex.DataLibrary.deviceInfo object and,
 * depending on operator mode, lets some of them be edited back into it. On Load, the baseband
 * masking is set, labels are localized and ShowData copies the device values into the text boxes.
 * On Shown, ModifyModel then decides which fields are editable and may blank them. User edits flow
 * back through one shared TextChanged handler, which uses the isLoad flag to ignore changes made
 * by code, while the two check boxes write straight to static flags on Renvenex.
 */
namespace VALDANO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using VALDANO.DES;

    public class FrmDeviceInfo : FrmParent
    {
        private IContainer components;
        private Label label1;
        private TextBox txtSerialNumber;
        private TextBox txtModelName;
        private Label label2;
        private TextBox txtHWVersion;
        private Label label3;
        private TextBox txtSWVersion;
        private Label label4;
        private TextBox txtFrequencyRange;
        private Label label5;
        private TextBox txtBasebandVersion;
        private Label label6;
        private TextBox txtPOCVersion;
        private Label label7;
        private TextBox txtLastProgramDate;
        private Label label8;
        private TextBox txtIMEI;
        private Label label9;
        private CheckBox checkBox1;
        private Button button1;
        private CheckBox chkAutoAdd;

        public FrmDeviceInfo()
        {
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Copies whatever the baseband box holds. Outside Factory mode that is the encrypted text
        /// ShowData put there, not the raw value. An empty box leaves the clipboard untouched.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.txtBasebandVersion.Text != "")
            {
                Clipboard.SetDataObject(this.txtBasebandVersion.Text);
            }
        }

        /// <summary>
        /// Handled on Click rather than CheckedChanged, so the Checked assignments in ModifyModel
        /// do not pass through here.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            Renvenex.WriteHardInfo = this.checkBox1.Checked;
        }

        /// <summary>
        /// Runs only when auto-increment is on. Because isLoad is normally false here, setting the
        /// text also fires the shared TextChanged handler, which stores the value into
        /// deviceInfo.SerialNumber.
        /// </summary>
        public void AddSerialNo()
        {
            if (Renvenex.AutoAddSerialNo)
            {
                this.txtSerialNumber.Text = Renvenex.AddSerialNo;
            }
        }

        private void chkAutoAdd_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses Click so that ShowData setting Checked from Renvenex.AutoAddSerialNo does not write
        /// the same flag back.
        /// </summary>
        private void chkAutoAdd_Click(object sender, EventArgs e)
        {
            Renvenex.AutoAddSerialNo = this.chkAutoAdd.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmDeviceInfo_Load(object sender, EventArgs e)
        {
            // In Factory mode the box holds the plain baseband value, so it is masked. Other modes
            // show it unmasked, but ShowData fills it with the encrypted form.
            if (Renvenex.THOperatorMode == OperatorMode.Factory)
            {
                this.txtBasebandVersion.PasswordChar = '*';
            }
            else
            {
                this.txtBasebandVersion.PasswordChar = '\0';
            }
            // Labels are localized before data is shown. ModifyModel runs later, on Shown, and can
            // still override what ShowData filled.
            this.InitUItxt();
            this.ShowData();
            hasNew = true;
        }

        private void FrmDeviceInfo_Shown(object sender, EventArgs e)
        {
            this.ModifyModel();
        }

        /// <summary>
        /// Every text box starts read-only and shares txtSerialNumber_TextChanged. MaxLength caps
        /// input at 16, 24, 32 or 48 characters per field. The auto-increment box stays disabled
        /// until ModifyModel enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.checkBox1 = new CheckBox();
            this.txtIMEI = new TextBox();
            this.label9 = new Label();
            this.txtLastProgramDate = new TextBox();
            this.label8 = new Label();
            this.txtPOCVersion = new TextBox();
            this.label7 = new Label();
            this.txtBasebandVersion = new TextBox();
            this.label6 = new Label();
            this.txtFrequencyRange = new TextBox();
            this.label5 = new Label();
            this.txtSWVersion = new TextBox();
            this.label4 = new Label();
            this.txtHWVersion = new TextBox();
            this.label3 = new Label();
            this.txtModelName = new TextBox();
            this.label2 = new Label();
            this.txtSerialNumber = new TextBox();
            this.label1 = new Label();
            this.chkAutoAdd = new CheckBox();
            base.SuspendLayout();
            this.button1.Location = new Point(648, 22);
            this.button1.Name = "button1";
            this.button1.Size = new Size(64, 23);
            this.button1.TabIndex = 19;
            this.button1.Text = "复制";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(426, 220);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(108, 16);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "烧写硬件信息";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new EventHandler(this.checkBox1_Click);
            this.txtIMEI.Location = new Point(96, 220);
            this.txtIMEI.MaxLength = 16;
            this.txtIMEI.Name = "txtIMEI";
            this.txtIMEI.ReadOnly = true;
            this.txtIMEI.Size = new Size(188, 21);
            this.txtIMEI.TabIndex = 17;
            this.txtIMEI.TextChanged += new EventHandler(this.txtSerialNumber_TextChanged);
            this.label9.AutoSize = true;
            this.label9.Location = new Point(9, 224);
            this.label9.Name = "label9";
            this.label9.Size = new Size(29, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "IMEI";
            this.txtLastProgramDate.Enabled = false;
            this.txtLastProgramDate.Location = new Point(426, 118);
            this.txtLastProgramDate.MaxLength = 16;
            this.txtLastProgramDate.Name = "txtLastProgramDate";
            this.txtLastProgramDate.ReadOnly = true;
            this.txtLastProgramDate.Size = new Size(216, 21);
            this.txtLastProgramDate.TabIndex = 15;
            this.txtLastProgramDate.TextChanged += new EventHandler(this.txtSerialNumber_TextChanged);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(290, 123);
            this.label8.Name = "label8";
            this.label8.Size = new Size(77, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "烧写日期";
            this.txtPOCVersion.Location = new Point(426, 73);
            this.txtPOCVersion.MaxLength = 32;
            this.txtPOCVersion.Name = "txtPOCVersion";
            this.txtPOCVersion.ReadOnly = true;
            this.txtPOCVersion.Size = new Size(216, 21);
            this.txtPOCVersion.TabIndex = 13;
            this.txtPOCVersion.TextChanged += new EventHandler(this.txtSerialNumber_TextChanged);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(290, 78);
            this.label7.Name = "label7";
            this.label7.Size = new Size(47, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "POC版本";
            this.txtBasebandVersion.Location = new Point(426, 24);
            this.txtBasebandVersion.MaxLength = 48;
            this.txtBasebandVersion.Name = "txtBasebandVersion";
            this.txtBasebandVersion.ReadOnly = true;
            this.txtBasebandVersion.Size = new Size(216, 21);
            this.txtBasebandVersion.TabIndex = 11;
            this.txtBasebandVersion.TextChanged += new EventHandler(this.txtSerialNumber_TextChanged);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(290, 28);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "基带版本";
            this.txtFrequencyRange.Location = new Point(426, 171);
            this.txtFrequencyRange.MaxLength = 24;
            this.txtFrequencyRange.Name = "txtFrequencyRange";
            this.txtFrequencyRange.ReadOnly = true;
            this.txtFrequencyRange.Size = new Size(216, 21);
            this.txtFrequencyRange.TabIndex = 9;
            this.txtFrequencyRange.TextChanged += new EventHandler(this.txtSerialNumber_TextChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(290, 176);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "频率范围";
            this.txtSWVersion.Location = new Point(96, 171);
            this.txtSWVersion.MaxLength = 32;
            this.txtSWVersion.Name = "txtSWVersion";
            this.txtSWVersion.ReadOnly = true;
            this.txtSWVersion.Size = new Size(188, 21);
            this.txtSWVersion.TabIndex = 7;
            this.txtSWVersion.TextChanged += new EventHandler(this.txtSerialNumber_TextChanged);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(9, 176);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "SW版本";
            this.txtHWVersion.Location = new Point(96, 118);
            this.txtHWVersion.MaxLength = 16;
            this.txtHWVersion.Name = "txtHWVersion";
            this.txtHWVersion.ReadOnly = true;
            this.txtHWVersion.Size = new Size(188, 21);
            this.txtHWVersion.TabIndex = 5;
            this.txtHWVersion.TextChanged += new EventHandler(this.txtSerialNumber_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 123);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "HW版本";
            this.txtModelName.Location = new Point(96, 73);
            this.txtModelName.MaxLength = 16;
            this.txtModelName.Name = "txtModelName";
            this.txtModelName.ReadOnly = true;
            this.txtModelName.Size = new Size(188, 21);
            this.txtModelName.TabIndex = 3;
            this.txtModelName.TextChanged += new EventHandler(this.txtSerialNumber_TextChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 78);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "机型";
            this.txtSerialNumber.Location = new Point(96, 24);
            this.txtSerialNumber.MaxLength = 16;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.ReadOnly = true;
            this.txtSerialNumber.Size = new Size(188, 21);
            this.txtSerialNumber.TabIndex = 1;
            this.txtSerialNumber.TextChanged += new EventHandler(this.txtSerialNumber_TextChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "序列号";
            this.chkAutoAdd.AutoSize = true;
            this.chkAutoAdd.Enabled = false;
            this.chkAutoAdd.Location = new Point(96, 51);
            this.chkAutoAdd.Name = "chkAutoAdd";
            this.chkAutoAdd.Size = new Size(72, 16);
            this.chkAutoAdd.TabIndex = 21;
            this.chkAutoAdd.Text = "自动递增";
            this.chkAutoAdd.UseVisualStyleBackColor = true;
            this.chkAutoAdd.CheckedChanged += new EventHandler(this.chkAutoAdd_CheckedChanged);
            this.chkAutoAdd.Click += new EventHandler(this.chkAutoAdd_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(727, 297);
            base.Controls.Add(this.chkAutoAdd);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.txtIMEI);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.txtLastProgramDate);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.txtPOCVersion);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.txtBasebandVersion);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.txtFrequencyRange);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.txtSWVersion);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.txtHWVersion);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtModelName);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtSerialNumber);
            base.Controls.Add(this.label1);
            base.Name = "FrmDeviceInfo";
            this.Text = "设备信息";
            base.Load += new EventHandler(this.FrmDeviceInfo_Load);
            base.Shown += new EventHandler(this.FrmDeviceInfo_Shown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Everything is first locked, then unlocked per mode, so no earlier mode's permissions
        /// survive. For example, Manager mode unlocks only the model name, while Factory mode
        /// unlocks serial, model and HW version plus auto-increment.
        /// </summary>
        public void ModifyModel()
        {
            this.label5.Visible = Renvenex.ThitemConfig.ShowFrequencyRange;
            this.txtFrequencyRange.Visible = Renvenex.ThitemConfig.ShowFrequencyRange;
            this.txtSerialNumber.ReadOnly = true;
            this.txtModelName.ReadOnly = true;
            this.txtHWVersion.ReadOnly = true;
            this.chkAutoAdd.Enabled = false;
            if (Renvenex.THOperatorMode == OperatorMode.Factory)
            {
                this.txtHWVersion.ReadOnly = false;
                this.txtSerialNumber.ReadOnly = false;
                this.chkAutoAdd.Enabled = true;
                this.txtModelName.ReadOnly = false;
                this.txtBasebandVersion.Text = Renvenex.DataLibrary.deviceInfo.BasebandVersion;
                this.checkBox1.Checked = false;
                this.checkBox1.Enabled = true;
                Renvenex.WriteHardInfo = false;
            }
            else if (Renvenex.THOperatorMode == OperatorMode.Manager)
            {
                this.txtModelName.ReadOnly = false;
                this.checkBox1.Checked = false;
                this.checkBox1.Enabled = true;
                Renvenex.WriteHardInfo = false;
            }
            else
            {
                this.checkBox1.Enabled = false;
                this.checkBox1.Checked = false;
                // Each branch also clears the shared flag, since an unchecked box alone would not
                // undo a value set earlier.
                Renvenex.WriteHardInfo = false;
            }
            // Users who are neither Factory nor Manager, without SuperMode, see the fields
            // blanked. isLoad keeps the blanking from clearing deviceInfo. The last-program-date
            // box is not cleared.
            if (((Renvenex.THOperatorMode != OperatorMode.Factory) && (Renvenex.THOperatorMode != OperatorMode.Manager)) && !Renvenex.SuperMode)
            {
                this.isLoad = true;
                this.txtSerialNumber.Text = "";
                this.txtModelName.Text = "";
                this.txtHWVersion.Text = "";
                this.txtSWVersion.Text = "";
                this.txtFrequencyRange.Text = "";
                this.txtBasebandVersion.Text = "";
                this.txtPOCVersion.Text = "";
                this.txtIMEI.Text = "";
                this.isLoad = false;
            }
        }

        public void ShowData()
        {
            try
            {
                // isLoad stops each assignment below from being written back into deviceInfo by
                // the TextChanged handler.
                this.isLoad = true;
                this.txtSerialNumber.Text = Renvenex.DataLibrary.deviceInfo.SerialNumber;
                this.txtModelName.Text = Renvenex.DataLibrary.deviceInfo.ModelName;
                this.txtHWVersion.Text = Renvenex.DataLibrary.deviceInfo.HWVersion;
                this.txtSWVersion.Text = Renvenex.DataLibrary.deviceInfo.SWVersion;
                this.txtFrequencyRange.Text = Renvenex.DataLibrary.deviceInfo.FrequencyRange;
                if (Renvenex.THOperatorMode == OperatorMode.Factory)
                {
                    this.txtBasebandVersion.Text = Renvenex.DataLibrary.deviceInfo.BasebandVersion;
                }
                else if (Renvenex.DataLibrary.deviceInfo.BasebandVersion != "")
                {
                    this.txtBasebandVersion.Text = StringDes.Encrypt(Renvenex.DataLibrary.deviceInfo.BasebandVersion);
                }
                this.txtPOCVersion.Text = Renvenex.DataLibrary.deviceInfo.POCVersion;
                this.txtLastProgramDate.Text = Renvenex.DataLibrary.deviceInfo.LastProgramDate;
                this.txtIMEI.Text = Renvenex.DataLibrary.deviceInfo.IMEI;
                this.chkAutoAdd.Checked = Renvenex.AutoAddSerialNo;
            }
            catch (Exception)
            {
            }
            // Reached even after an exception is swallowed, so later edits are still saved. Any
            // fields not yet assigned keep their old text.
            this.isLoad = false;
        }

        private void txtSerialNumber_TextChanged(object sender, EventArgs e)
        {
            if (!this.isLoad)
            {
                // The control name minus its first three characters names the deviceInfo property,
                // e.g. "txtHWVersion" becomes "HWVersion". Each wired box therefore needs a string
                // property with exactly that name, or GetProperty returns null and the call
                // throws.
                string name = ((TextBox)sender).Name.Substring(3);
                Renvenex.DataLibrary.deviceInfo.GetType().GetProperty(name).SetValue(Renvenex.DataLibrary.deviceInfo, ((TextBox)sender).Text, null);
                // Refreshed after an edit to any field, not only the serial box.
                Renvenex.AddSerialNo = this.txtSerialNumber.Text;
            }
        }

        /// <summary>
        /// Replaces the designer texts with entries from ZalriLinUITextLib.uiTextArry: row 1 for
        /// the title and row 0 for the rest. The IMEI label and the auto-increment box keep their
        /// designer text.
        /// </summary>
        private void InitUItxt()
        {
            this.Text = ZalriLinUITextLib.uiTextArry[1][3];
            this.label1.Text = ZalriLinUITextLib.uiTextArry[0][77];
            this.label6.Text = ZalriLinUITextLib.uiTextArry[0][81];
            this.label2.Text = ZalriLinUITextLib.uiTextArry[0][86];
            this.label7.Text = ZalriLinUITextLib.uiTextArry[0][83];
            this.label3.Text = ZalriLinUITextLib.uiTextArry[0][78];
            this.label8.Text = ZalriLinUITextLib.uiTextArry[0][87];
            this.label4.Text = ZalriLinUITextLib.uiTextArry[0][82];
            this.label5.Text = ZalriLinUITextLib.uiTextArry[0][84];
            this.button1.Text = ZalriLinUITextLib.uiTextArry[0][88];
            this.checkBox1.Text = ZalriLinUITextLib.uiTextArry[0][89];
        }
    }
}
