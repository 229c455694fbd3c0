/*
 * Runs the main MDI window. Its menu opens the channel and device-info windows as MDI children,
 * one of each, starts a read or a write through a modal ProgramForm, and asks for a port name or
 * an operator password in a small dialog built on the fly. The constructor first loads model.json
 * into Renvenex.helper, which decides which menu items are visible. It then sets the menu texts
 * from ZalriLinUITextLib and subscribes to two static ZalriLinDataLib events. When those events
 * fire after a read or a write, they refresh whichever child windows are still open, and Dispose
 * removes the subscriptions. Renvenex holds the shared state that the menu actions change: port
 * name, operator mode and serial number.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Util;

namespace VALDANO
{
    /// <summary>
    /// 主窗体：MDI容器，频道与设备信息窗体作为子窗体打开；读写、串口、操作模式与关于
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Each field keeps its child window after that window closes, so IsOpen, not a null check,
        /// tells whether the window can be reused.
        /// </summary>
        private FrmChannel frmChannel;
        private FrmDeviceInfo frmDeviceInfo;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem ChannelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeviceInfoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ReadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WriteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PortMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OperatorMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;

        public MainForm()
        {
            InitializeComponent();
            LoadHelper();
            InitUItxt();
            // These events are static, so the form has to unsubscribe in Dispose; otherwise the
            // library would keep calling a disposed form.
            ZalriLinDataLib.DataLoad += DataLib_DataLoad;
            ZalriLinDataLib.DeviceInfoLoad += DataLib_DeviceInfoLoad;
        }

        /// <summary>
        /// 载入机型描述（程序目录下的model.json）
        /// </summary>
        private void LoadHelper()
        {
            string path = Path.Combine(Application.StartupPath, "model.json");
            // If the file is missing or deserializes to null, Renvenex.helper keeps the value it
            // already had, and the visibility settings below use that value.
            if (File.Exists(path))
            {
                Model.Helper helper = JsonSerialization.JsonDeserializationFun<Model.Helper>(File.ReadAllText(path));
                if (helper != null)
                {
                    Renvenex.helper = helper;
                }
            }
            ChannelMenuItem.Visible = Renvenex.helper.Channel;
            DeviceInfoMenuItem.Visible = Renvenex.helper.Device;
        }

        private void InitUItxt()
        {
            Text = ZalriLinUITextLib.uiTextArry[1][0];
            ChannelMenuItem.Text = ZalriLinUITextLib.uiTextArry[2][0];
            DeviceInfoMenuItem.Text = ZalriLinUITextLib.uiTextArry[1][3];
            ReadMenuItem.Text = ZalriLinUITextLib.uiTextArry[10][0];
            WriteMenuItem.Text = ZalriLinUITextLib.uiTextArry[10][1];
            PortMenuItem.Text = ZalriLinUITextLib.uiTextArry[1][1];
            OperatorMenuItem.Text = ZalriLinUITextLib.uiTextArry[1][2];
            AboutMenuItem.Text = ZalriLinUITextLib.uiTextArry[9][0];
        }

        /// <summary>
        /// 打开子窗体（每种只开一个）
        /// </summary>
        private void ShowChild<T>(ref T form) where T : Form, new()
        {
            // A closed MDI child is disposed, so IsOpen is false and a new instance replaces the
            // old one in the caller's field through ref. A window that is still open is only shown
            // again and brought to the front.
            if (!IsOpen(form))
            {
                form = new T();
                form.MdiParent = this;
            }
            form.Show();
            form.Activate();
        }

        private bool IsOpen(Form form)
        {
            return form != null && !form.IsDisposed;
        }

        private void ChannelMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(ref frmChannel);
        }

        private void DeviceInfoMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(ref frmDeviceInfo);
        }

        private void ReadMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed when it closes. ProgramForm receives true here
            // and false from the write menu.
            using (ProgramForm form = new ProgramForm(true))
            {
                form.ShowDialog(this);
            }
        }

        private void WriteMenuItem_Click(object sender, EventArgs e)
        {
            // 先提交频道表中正在编辑的单元格
            if (IsOpen(frmChannel) && frmChannel.ChannelDgv.CurrentCell != null)
            {
                frmChannel.ClearFocus();
            }
            using (ProgramForm form = new ProgramForm(false))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 选择串口：本机串口列表，也可直接输入路径
        /// </summary>
        private void PortMenuItem_Click(object sender, EventArgs e)
        {
            // A ComboBox is editable by default, so the user can type a port name that
            // GetPortNames does not list. Cancelling returns null and leaves the saved port
            // unchanged.
            ComboBox cboPort = new ComboBox();
            cboPort.Items.AddRange(SerialPort.GetPortNames());
            cboPort.Text = Renvenex.DataLibrary.portName;
            string portName = AskText(PortMenuItem.Text, cboPort);
            if (portName != null)
            {
                Renvenex.DataLibrary.portName = portName;
            }
        }

        private void OperatorMenuItem_Click(object sender, EventArgs e)
        {
            TextBox txtPassword = new TextBox();
            txtPassword.PasswordChar = '*';
            string password = AskText(OperatorMenuItem.Text, txtPassword);
            if (password != null)
            {
                SetOperatorMode(password);
            }
        }

        /// <summary>
        /// 按密码切换操作模式：出厂、管理或高级模式；其他密码提示错误且不改变模式
        /// </summary>
        public bool SetOperatorMode(string password)
        {
            // The passwords are checked in this order and the first match wins. The super password
            // only sets SuperMode and leaves THOperatorMode as it was.
            if (password == Renvenex.Factory)
            {
                Renvenex.THOperatorMode = OperatorMode.Factory;
            }
            else if (password == Renvenex.Manage)
            {
                Renvenex.THOperatorMode = OperatorMode.Manager;
            }
            else if (password == Renvenex.SuperPassword)
            {
                Renvenex.SuperMode = true;
            }
            else
            {
                MessageBox.Show(this, ZalriLinUITextLib.uiTextArry[12][11]);
                return false;
            }
            // 重新打开设备信息窗体，按新模式显示
            if (IsOpen(frmDeviceInfo))
            {
                // Close disposes the child, so ShowChild builds a new instance instead of showing
                // the old one.
                frmDeviceInfo.Close();
                ShowChild(ref frmDeviceInfo);
            }
            return true;
        }

        /// <summary>
        /// 输入对话框，返回input的文字，关闭时返回null
        /// </summary>
        private string AskText(string title, Control input)
        {
            // The input control is added to the dialog and is disposed along with it. Its Text is
            // read inside this using block, before that happens.
            using (Form dialog = new Form())
            {
                Button okBtn = new Button();
                dialog.Text = title;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ClientSize = new Size(260, 70);
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                input.Location = new Point(12, 12);
                input.Size = new Size(236, 21);
                okBtn.Location = new Point(173, 40);
                okBtn.Text = ZalriLinUITextLib.uiTextArry[11][3];
                okBtn.DialogResult = DialogResult.OK;
                dialog.Controls.Add(input);
                dialog.Controls.Add(okBtn);
                // AcceptButton makes Enter close the dialog with OK. Closing it any other way
                // gives a result other than OK, so the method returns null.
                dialog.AcceptButton = okBtn;
                return dialog.ShowDialog(this) == DialogResult.OK ? input.Text : null;
            }
        }

        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutForm form = new AboutForm())
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 读取完成：刷新已打开的频道与设备信息窗体
        /// </summary>
        private void DataLib_DataLoad()
        {
            // Only windows that are still open are refreshed; a closed child is left alone.
            if (IsOpen(frmChannel))
            {
                frmChannel.GetAllData();
            }
            if (IsOpen(frmDeviceInfo))
            {
                frmDeviceInfo.ShowData();
                frmDeviceInfo.ModifyModel();
            }
        }

        /// <summary>
        /// 写入完成：序列号自动递增，刷新已打开的设备信息窗体
        /// </summary>
        private void DataLib_DeviceInfoLoad()
        {
            // The serial number is advanced first, and this happens even when no device-info
            // window is open.
            Renvenex.AddSerialNo = Utils.AddSerialNo(Renvenex.AddSerialNo, Renvenex.AutoAddSerialNo);
            if (IsOpen(frmDeviceInfo))
            {
                frmDeviceInfo.AddSerialNo();
                frmDeviceInfo.ShowData();
                frmDeviceInfo.ModifyModel();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ZalriLinDataLib.DataLoad -= DataLib_DataLoad;
                ZalriLinDataLib.DeviceInfoLoad -= DataLib_DeviceInfoLoad;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// IsMdiContainer has to stay true, because ShowChild sets MdiParent to this form, and
        /// setting MdiParent to a form that is not an MDI container throws.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.ChannelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeviceInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OperatorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChannelMenuItem,
            this.DeviceInfoMenuItem,
            this.ReadMenuItem,
            this.WriteMenuItem,
            this.PortMenuItem,
            this.OperatorMenuItem,
            this.AboutMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(900, 25);
            this.MainMenu.TabIndex = 0;
            // 
            // menu items
            // 
            this.ChannelMenuItem.Name = "ChannelMenuItem";
            this.ChannelMenuItem.Click += new System.EventHandler(this.ChannelMenuItem_Click);
            this.DeviceInfoMenuItem.Name = "DeviceInfoMenuItem";
            this.DeviceInfoMenuItem.Click += new System.EventHandler(this.DeviceInfoMenuItem_Click);
            this.ReadMenuItem.Name = "ReadMenuItem";
            this.ReadMenuItem.Click += new System.EventHandler(this.ReadMenuItem_Click);
            this.WriteMenuItem.Name = "WriteMenuItem";
            this.WriteMenuItem.Click += new System.EventHandler(this.WriteMenuItem_Click);
            this.PortMenuItem.Name = "PortMenuItem";
            this.PortMenuItem.Click += new System.EventHandler(this.PortMenuItem_Click);
            this.OperatorMenuItem.Name = "OperatorMenuItem";
            this.OperatorMenuItem.Click += new System.EventHandler(this.OperatorMenuItem_Click);
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.MainMenu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
