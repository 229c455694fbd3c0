using System.Windows.Forms;

namespace VALDANO
{
    partial class FrmChannel
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public DataGridView ChannelDgv;
        private DataGridViewTextBoxColumn ChannelNoDgvC;
        private DataGridViewTextBoxColumn RXFrequencyDgvC;
        private DataGridViewTextBoxColumn TXFrequencyDgvC;
        private ZalriLinControl.DataGridViewComboEditBoxColumn DecodeDgvC;
        private ZalriLinControl.DataGridViewComboEditBoxColumn EncodeDgvC;
        private DataGridViewComboBoxColumn ScanAddDgvC;
        private DataGridViewComboBoxColumn BCLockDgvC;
        private DataGridViewComboBoxColumn BandwidthDgvC;
        private DataGridViewComboBoxColumn BeatShiftDgvC;
        private DataGridViewTextBoxColumn channelName;
        private Button button1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle cellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ChannelDgv = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.ChannelNoDgvC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RXFrequencyDgvC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TXFrequencyDgvC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DecodeDgvC = new ZalriLinControl.DataGridViewComboEditBoxColumn();
            this.EncodeDgvC = new ZalriLinControl.DataGridViewComboEditBoxColumn();
            this.ScanAddDgvC = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BCLockDgvC = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BandwidthDgvC = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BeatShiftDgvC = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.channelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelDgv)).BeginInit();
            this.SuspendLayout();
            // 
            // ChannelDgv
            // 
            this.ChannelDgv.AllowUserToAddRows = false;
            this.ChannelDgv.AllowUserToDeleteRows = false;
            this.ChannelDgv.AllowUserToResizeRows = false;
            cellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cellStyle1.BackColor = System.Drawing.SystemColors.Control;
            cellStyle1.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            cellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ChannelDgv.ColumnHeadersDefaultCellStyle = cellStyle1;
            this.ChannelDgv.ColumnHeadersHeight = 25;
            this.ChannelDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ChannelDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChannelNoDgvC,
            this.RXFrequencyDgvC,
            this.TXFrequencyDgvC,
            this.DecodeDgvC,
            this.EncodeDgvC,
            this.ScanAddDgvC,
            this.BCLockDgvC,
            this.BandwidthDgvC,
            this.BeatShiftDgvC,
            this.channelName});
            this.ChannelDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChannelDgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.ChannelDgv.ImeMode = System.Windows.Forms.ImeMode.On;
            this.ChannelDgv.Location = new System.Drawing.Point(0, 0);
            this.ChannelDgv.MultiSelect = false;
            this.ChannelDgv.Name = "ChannelDgv";
            this.ChannelDgv.RowHeadersVisible = false;
            this.ChannelDgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ChannelDgv.RowTemplate.Height = 18;
            this.ChannelDgv.Size = new System.Drawing.Size(845, 398);
            this.ChannelDgv.TabIndex = 16;
            this.ChannelDgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelDgv_CellClick);
            this.ChannelDgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelDgv_CellContentClick);
            this.ChannelDgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelDgv_CellValueChanged);
            this.ChannelDgv.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ChannelDgv_DataError);
            this.ChannelDgv.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.ChannelDgv_EditingControlShowing);
            this.ChannelDgv.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.ChannelDgv_RowStateChanged);
            this.ChannelDgv.Leave += new System.EventHandler(this.ChannelDgv_Leave);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(645, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(1, 1);
            this.button1.TabIndex = 17;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ChannelNoDgvC
            // 
            this.ChannelNoDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            cellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cellStyle2.BackColor = System.Drawing.SystemColors.Control;
            cellStyle2.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            cellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.ChannelNoDgvC.DefaultCellStyle = cellStyle2;
            this.ChannelNoDgvC.FillWeight = 38.57868F;
            this.ChannelNoDgvC.Frozen = true;
            this.ChannelNoDgvC.HeaderText = "頻道";
            this.ChannelNoDgvC.MaxInputLength = 2;
            this.ChannelNoDgvC.MinimumWidth = 66;
            this.ChannelNoDgvC.Name = "ChannelNoDgvC";
            this.ChannelNoDgvC.ReadOnly = true;
            this.ChannelNoDgvC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ChannelNoDgvC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ChannelNoDgvC.Width = 66;
            // 
            // RXFrequencyDgvC
            // 
            this.RXFrequencyDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.RXFrequencyDgvC.FillWeight = 70.70707F;
            this.RXFrequencyDgvC.HeaderText = "接收頻率";
            this.RXFrequencyDgvC.MaxInputLength = 9;
            this.RXFrequencyDgvC.MinimumWidth = 80;
            this.RXFrequencyDgvC.Name = "RXFrequencyDgvC";
            this.RXFrequencyDgvC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RXFrequencyDgvC.Width = 80;
            // 
            // TXFrequencyDgvC
            // 
            this.TXFrequencyDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.TXFrequencyDgvC.FillWeight = 70.70707F;
            this.TXFrequencyDgvC.HeaderText = "發射頻率";
            this.TXFrequencyDgvC.MaxInputLength = 9;
            this.TXFrequencyDgvC.MinimumWidth = 80;
            this.TXFrequencyDgvC.Name = "TXFrequencyDgvC";
            this.TXFrequencyDgvC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TXFrequencyDgvC.Width = 80;
            // 
            // DecodeDgvC
            // 
            this.DecodeDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.DecodeDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.DecodeDgvC.FillWeight = 70.70707F;
            this.DecodeDgvC.HeaderText = "接收亞音";
            this.DecodeDgvC.MinimumWidth = 80;
            this.DecodeDgvC.Name = "DecodeDgvC";
            this.DecodeDgvC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DecodeDgvC.Width = 80;
            // 
            // EncodeDgvC
            // 
            this.EncodeDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.EncodeDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.EncodeDgvC.FillWeight = 70.70707F;
            this.EncodeDgvC.HeaderText = "發射亞音";
            this.EncodeDgvC.MinimumWidth = 80;
            this.EncodeDgvC.Name = "EncodeDgvC";
            this.EncodeDgvC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EncodeDgvC.Width = 80;
            // 
            // ScanAddDgvC
            // 
            this.ScanAddDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            cellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ScanAddDgvC.DefaultCellStyle = cellStyle3;
            this.ScanAddDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ScanAddDgvC.FillWeight = 70.70707F;
            this.ScanAddDgvC.HeaderText = "掃描加入";
            this.ScanAddDgvC.MinimumWidth = 66;
            this.ScanAddDgvC.Name = "ScanAddDgvC";
            this.ScanAddDgvC.Width = 66;
            // 
            // BCLockDgvC
            // 
            this.BCLockDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BCLockDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.BCLockDgvC.FillWeight = 70.70707F;
            this.BCLockDgvC.HeaderText = "靜音QT/DQT伺服器";
            this.BCLockDgvC.MinimumWidth = 85;
            this.BCLockDgvC.Name = "BCLockDgvC";
            this.BCLockDgvC.Width = 85;
            // 
            // BandwidthDgvC
            // 
            this.BandwidthDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BandwidthDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.BandwidthDgvC.HeaderText = "波特率";
            this.BandwidthDgvC.MinimumWidth = 66;
            this.BandwidthDgvC.Name = "BandwidthDgvC";
            this.BandwidthDgvC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BandwidthDgvC.Width = 66;
            // 
            // BeatShiftDgvC
            // 
            this.BeatShiftDgvC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BeatShiftDgvC.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.BeatShiftDgvC.FillWeight = 70.70707F;
            this.BeatShiftDgvC.HeaderText = "功率";
            this.BeatShiftDgvC.MinimumWidth = 66;
            this.BeatShiftDgvC.Name = "BeatShiftDgvC";
            this.BeatShiftDgvC.Width = 66;
            // 
            // channelName
            // 
            this.channelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.channelName.HeaderText = "頻道名稱";
            this.channelName.MaxInputLength = 8;
            this.channelName.Name = "channelName";
            this.channelName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.channelName.Width = 150;
            // 
            // FrmChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(845, 398);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ChannelDgv);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.Document));
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Name = "FrmChannel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "頻道設定";
            this.Load += new System.EventHandler(this.FrmChannel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ChannelDgv)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
