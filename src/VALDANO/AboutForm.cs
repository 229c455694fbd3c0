/*
 * About dialog that fills its labels when it loads. InitUItxt takes captions from
 * ZalriLinUITextLib.uiTextArry and the entry assembly's name, version and file date.
 * AboutForm_Load then overwrites the name, version and date with Renvenex.helper values and loads
 * the logo from the Res folder under the startup path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace VALDANO
{
    public class AboutForm : FrmParent
    {
        public AboutForm()
        {
            this.components = null;
            this.InitializeComponent();
        }

        private void InitUItxt()
        {
            // Row 9 of the text table holds this dialog's captions and its link target; row 11
            // supplies the close button's caption.
            this.Text = ZalriLinUITextLib.uiTextArry[9][0] + Assembly.GetEntryAssembly().GetName().Name;
            this.NameLab.Text = ZalriLinUITextLib.uiTextArry[9][1];
            this.VersionLab.Text = ZalriLinUITextLib.uiTextArry[9][2];
            this.PublishedLab.Text = ZalriLinUITextLib.uiTextArry[9][3];
            this.ThisNameLab.Text = Assembly.GetEntryAssembly().GetName().Name;

            this.ThisVersionLab.Text = Assembly.GetEntryAssembly().GetName().Version.ToString();
            // The published date is the last write time of the running executable.
            FileInfo fileInfo = new FileInfo(Assembly.GetEntryAssembly().Location);
            this.ThisPublishedLab.Text = fileInfo.LastWriteTime.ToString();
            this.ThisCopyrightLab.Text = ZalriLinUITextLib.uiTextArry[9][5];
            this.target = ZalriLinUITextLib.uiTextArry[9][6];
            this.CloseBtn.Text = ZalriLinUITextLib.uiTextArry[11][0];
        }

        private void ThisCopyrightLab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // InitUItxt is the only place that sets target, so it stays null until Load has run.
            // linkLabel1 is wired to this handler, so clicking it opens target rather than the
            // CompanyUrl text it shows.
            Process.Start(target);
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            // InitUItxt must run first, because the helper values set after it replace the ones
            // taken from the assembly.
            this.InitUItxt();
            this.ThisNameLab.Text = Renvenex.helper.SoftwareName;
            this.ThisVersionLab.Text = Renvenex.helper.Version;
            this.ThisPublishedLab.Text = Renvenex.helper.VersionDate;
            this.linkLabel1.Text = Renvenex.helper.CompanyUrl;

            // Image.FromFile throws if the file is missing; the loaded image replaces the one from
            // the form's resources.
            this.BFTIPBox.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Res", "BFTIP_65_194.png"));
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void AboutLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            this.BFTIPBox = new PictureBox();
            this.ThisNameLab = new Label();
            this.ThisVersionLab = new Label();
            this.ThisPublishedLab = new Label();
            this.NameLab = new Label();
            this.VersionLab = new Label();
            this.PublishedLab = new Label();
            this.CloseBtn = new Button();
            this.ThisCopyrightLab = new Label();
            this.linkLabel1 = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BFTIPBox)).BeginInit();
            base.SuspendLayout();
            this.BFTIPBox.Image = (Image)resources.GetObject("BFTIPBox.Image");
            this.BFTIPBox.Location = new Point(117, 12);
            this.BFTIPBox.Name = "BFTIPBox";
            this.BFTIPBox.Size = new Size(200, 50);
            this.BFTIPBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.BFTIPBox.TabIndex = 0;
            this.BFTIPBox.TabStop = false;
            // 
            // ThisNameLab
            // 
            this.ThisNameLab.AutoSize = true;
            this.ThisNameLab.Location = new Point(230, 90);
            this.ThisNameLab.Name = "ThisNameLab";
            this.ThisNameLab.Size = new Size(35, 12);
            this.ThisNameLab.TabIndex = 2;
            this.ThisNameLab.Text = "undefined";
            // 
            // ThisVersionLab
            // 
            this.ThisVersionLab.AutoSize = true;
            this.ThisVersionLab.Location = new Point(230, 121);
            this.ThisVersionLab.Name = "ThisVersionLab";
            this.ThisVersionLab.Size = new Size(35, 12);
            this.ThisVersionLab.TabIndex = 6;
            this.ThisVersionLab.Text = "0.00";
            // 
            // ThisPublishedLab
            // 
            this.ThisPublishedLab.AutoSize = true;
            this.ThisPublishedLab.Location = new Point(230, 150);
            this.ThisPublishedLab.Name = "ThisPublishedLab";
            this.ThisPublishedLab.Size = new Size(47, 12);
            this.ThisPublishedLab.TabIndex = 7;
            this.ThisPublishedLab.Text = "undefined";
            // 
            // NameLab
            // 
            this.NameLab.AutoSize = true;
            this.NameLab.Location = new Point(124, 90);
            this.NameLab.Name = "NameLab";
            this.NameLab.Size = new Size(83, 12);
            this.NameLab.TabIndex = 1;
            this.NameLab.Text = "程序名称：";
            // 
            // VersionLab
            // 
            this.VersionLab.AutoSize = true;
            this.VersionLab.Location = new Point(124, 121);
            this.VersionLab.Name = "VersionLab";
            this.VersionLab.Size = new Size(47, 12);
            this.VersionLab.TabIndex = 3;
            this.VersionLab.Text = "版本号：";
            // 
            // PublishedLab
            // 
            this.PublishedLab.AutoSize = true;
            this.PublishedLab.Location = new Point(124, 150);
            this.PublishedLab.Name = "PublishedLab";
            this.PublishedLab.Size = new Size(59, 12);
            this.PublishedLab.TabIndex = 4;
            this.PublishedLab.Text = "发行日期：";
            // 
            // CloseBtn
            // 
            this.CloseBtn.AutoSize = true;
            this.CloseBtn.Location = new Point(378, 174);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new Size(75, 23);
            this.CloseBtn.TabIndex = 9;
            this.CloseBtn.Text = "关闭";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new EventHandler(this.OKBtn_Click);
            // 
            // ThisCopyrightLab
            // 
            this.ThisCopyrightLab.AutoSize = true;
            this.ThisCopyrightLab.Location = new Point(230, 181);
            this.ThisCopyrightLab.Name = "ThisCopyrightLab";
            this.ThisCopyrightLab.Size = new Size(35, 12);
            this.ThisCopyrightLab.TabIndex = 10;
            this.ThisCopyrightLab.Text = "label1";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(128, 179);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(137, 12);
            this.linkLabel1.TabIndex = 11;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "linkLabel1";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ThisCopyrightLab_LinkClicked);
            // 
            // AboutForm
            // 
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(465, 208);
            base.Controls.Add(this.linkLabel1);
            base.Controls.Add(this.ThisCopyrightLab);
            base.Controls.Add(this.CloseBtn);
            base.Controls.Add(this.ThisPublishedLab);
            base.Controls.Add(this.ThisVersionLab);
            base.Controls.Add(this.ThisNameLab);
            base.Controls.Add(this.BFTIPBox);
            base.Controls.Add(this.NameLab);
            base.Controls.Add(this.PublishedLab);
            base.Controls.Add(this.VersionLab);
            base.HelpButton = true;
            base.Name = "AboutForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "关键信息";
            this.Load += new EventHandler(this.AboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BFTIPBox)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private IContainer components;

        private PictureBox BFTIPBox;

        private Button CloseBtn;

        private Label NameLab;

        private Label PublishedLab;

        private string target;

        private Label ThisNameLab;

        private Label ThisPublishedLab;

        private Label ThisVersionLab;

        private Label VersionLab;

        private Label ThisCopyrightLab;
        private LinkLabel linkLabel1;
    }
}
