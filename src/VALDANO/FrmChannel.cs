/*
 * Shows and edits a table of 200 radio channels kept in the static arrays of Renvenex.DataLibrary,
 * with one grid row per channel index. The constructor loads interface texts, fills the drop-down
 * lists from those texts, then calls GetAllData, which checks every stored value, resets any
 * out-of-range one and copies each row into the grid; a zero receive frequency blanks and locks
 * the rest of that row. When the user edits a cell, ChannelDgv_CellValueChanged cleans the input
 * through CheckFrequency or CheckSubAudio, or maps a list choice to its item position, and writes
 * the result back to DataLibrary. The onRefreshChannelData flag is shared by all these methods so
 * that values the code itself writes into the grid are not taken for user edits. Switching a
 * channel on or off through its receive frequency rebuilds that row with RefreshChannelData, which
 * also resets the stored data of a channel being switched off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Docking = WeifenLuo.WinFormsUI.Docking;

namespace VALDANO
{
    /// <summary>
    /// 頻道設定畫面
    /// </summary>
    public partial class FrmChannel : FrmParent
    {
        #region private

        /// <summary>
        /// 亞音
        /// </summary>
        private string[] subAudioParameters =
                            {
                                Constant.SUB_AUDIO_PARAMETER0,Constant.SUB_AUDIO_PARAMETER1,
                                Constant.SUB_AUDIO_PARAMETER2,Constant.SUB_AUDIO_PARAMETER3,
                                Constant.SUB_AUDIO_PARAMETER4,Constant.SUB_AUDIO_PARAMETER5,
                                Constant.SUB_AUDIO_PARAMETER6,Constant.SUB_AUDIO_PARAMETER7,
                                Constant.SUB_AUDIO_PARAMETER8,Constant.SUB_AUDIO_PARAMETER9,
                                Constant.SUB_AUDIO_PARAMETER10,Constant.SUB_AUDIO_PARAMETER11,
                                Constant.SUB_AUDIO_PARAMETER12,Constant.SUB_AUDIO_PARAMETER13,
                                Constant.SUB_AUDIO_PARAMETER14,Constant.SUB_AUDIO_PARAMETER15,
                                Constant.SUB_AUDIO_PARAMETER16,Constant.SUB_AUDIO_PARAMETER17,
                                Constant.SUB_AUDIO_PARAMETER18,Constant.SUB_AUDIO_PARAMETER19,
                                Constant.SUB_AUDIO_PARAMETER20,Constant.SUB_AUDIO_PARAMETER21,
                                Constant.SUB_AUDIO_PARAMETER22,Constant.SUB_AUDIO_PARAMETER23,
                                Constant.SUB_AUDIO_PARAMETER24,Constant.SUB_AUDIO_PARAMETER25,
                                Constant.SUB_AUDIO_PARAMETER26,Constant.SUB_AUDIO_PARAMETER27,
                                Constant.SUB_AUDIO_PARAMETER28,Constant.SUB_AUDIO_PARAMETER29,
                                Constant.SUB_AUDIO_PARAMETER30,Constant.SUB_AUDIO_PARAMETER31,
                                Constant.SUB_AUDIO_PARAMETER32,Constant.SUB_AUDIO_PARAMETER33,
                                Constant.SUB_AUDIO_PARAMETER34,Constant.SUB_AUDIO_PARAMETER35,
                                Constant.SUB_AUDIO_PARAMETER36,Constant.SUB_AUDIO_PARAMETER37,
                                Constant.SUB_AUDIO_PARAMETER38,Constant.SUB_AUDIO_PARAMETER39,
                                Constant.SUB_AUDIO_PARAMETER40,Constant.SUB_AUDIO_PARAMETER41,
                                Constant.SUB_AUDIO_PARAMETER42,Constant.SUB_AUDIO_PARAMETER43,
                                Constant.SUB_AUDIO_PARAMETER44,Constant.SUB_AUDIO_PARAMETER45,
                                Constant.SUB_AUDIO_PARAMETER46,Constant.SUB_AUDIO_PARAMETER47,
                                Constant.SUB_AUDIO_PARAMETER48,Constant.SUB_AUDIO_PARAMETER49,
                                Constant.SUB_AUDIO_PARAMETER50,Constant.SUB_AUDIO_PARAMETER51,
                                Constant.SUB_AUDIO_PARAMETER52,Constant.SUB_AUDIO_PARAMETER53,
                                Constant.SUB_AUDIO_PARAMETER54,Constant.SUB_AUDIO_PARAMETER55,
                                Constant.SUB_AUDIO_PARAMETER56,Constant.SUB_AUDIO_PARAMETER57,
                                Constant.SUB_AUDIO_PARAMETER58,Constant.SUB_AUDIO_PARAMETER59,
                                Constant.SUB_AUDIO_PARAMETER60,Constant.SUB_AUDIO_PARAMETER61,
                                Constant.SUB_AUDIO_PARAMETER62,Constant.SUB_AUDIO_PARAMETER63,
                                Constant.SUB_AUDIO_PARAMETER64,Constant.SUB_AUDIO_PARAMETER65,
                                Constant.SUB_AUDIO_PARAMETER66,Constant.SUB_AUDIO_PARAMETER67,
                                Constant.SUB_AUDIO_PARAMETER68,Constant.SUB_AUDIO_PARAMETER69,
                                Constant.SUB_AUDIO_PARAMETER70,Constant.SUB_AUDIO_PARAMETER71,
                                Constant.SUB_AUDIO_PARAMETER72,Constant.SUB_AUDIO_PARAMETER73,
                                Constant.SUB_AUDIO_PARAMETER74,Constant.SUB_AUDIO_PARAMETER75,
                                Constant.SUB_AUDIO_PARAMETER76,Constant.SUB_AUDIO_PARAMETER77,
                                Constant.SUB_AUDIO_PARAMETER78,Constant.SUB_AUDIO_PARAMETER79,
                                Constant.SUB_AUDIO_PARAMETER80,Constant.SUB_AUDIO_PARAMETER81,
                                Constant.SUB_AUDIO_PARAMETER82,Constant.SUB_AUDIO_PARAMETER83,
                                Constant.SUB_AUDIO_PARAMETER84,Constant.SUB_AUDIO_PARAMETER85,
                                Constant.SUB_AUDIO_PARAMETER86,Constant.SUB_AUDIO_PARAMETER87,
                                Constant.SUB_AUDIO_PARAMETER88,Constant.SUB_AUDIO_PARAMETER89,
                                Constant.SUB_AUDIO_PARAMETER90,Constant.SUB_AUDIO_PARAMETER91,
                                Constant.SUB_AUDIO_PARAMETER92,Constant.SUB_AUDIO_PARAMETER93,
                                Constant.SUB_AUDIO_PARAMETER94,Constant.SUB_AUDIO_PARAMETER95,
                                Constant.SUB_AUDIO_PARAMETER96,Constant.SUB_AUDIO_PARAMETER97,
                                Constant.SUB_AUDIO_PARAMETER98,Constant.SUB_AUDIO_PARAMETER99,
                                Constant.SUB_AUDIO_PARAMETER100,Constant.SUB_AUDIO_PARAMETER101,
                                Constant.SUB_AUDIO_PARAMETER102,Constant.SUB_AUDIO_PARAMETER103,
                                Constant.SUB_AUDIO_PARAMETER104,Constant.SUB_AUDIO_PARAMETER105,
                                Constant.SUB_AUDIO_PARAMETER106,Constant.SUB_AUDIO_PARAMETER107,
                                Constant.SUB_AUDIO_PARAMETER108,Constant.SUB_AUDIO_PARAMETER109,
                                Constant.SUB_AUDIO_PARAMETER110,Constant.SUB_AUDIO_PARAMETER111,
                                Constant.SUB_AUDIO_PARAMETER112,Constant.SUB_AUDIO_PARAMETER113,
                                Constant.SUB_AUDIO_PARAMETER114,Constant.SUB_AUDIO_PARAMETER115,
                                Constant.SUB_AUDIO_PARAMETER116,Constant.SUB_AUDIO_PARAMETER117,
                                Constant.SUB_AUDIO_PARAMETER118,Constant.SUB_AUDIO_PARAMETER119,
                                Constant.SUB_AUDIO_PARAMETER120,Constant.SUB_AUDIO_PARAMETER121,
                                Constant.SUB_AUDIO_PARAMETER122,Constant.SUB_AUDIO_PARAMETER123,
                                Constant.SUB_AUDIO_PARAMETER124,Constant.SUB_AUDIO_PARAMETER125,
                                Constant.SUB_AUDIO_PARAMETER126,Constant.SUB_AUDIO_PARAMETER127,
                                Constant.SUB_AUDIO_PARAMETER128,Constant.SUB_AUDIO_PARAMETER129,
                                Constant.SUB_AUDIO_PARAMETER130,Constant.SUB_AUDIO_PARAMETER131,
                                Constant.SUB_AUDIO_PARAMETER132,Constant.SUB_AUDIO_PARAMETER133,
                                Constant.SUB_AUDIO_PARAMETER134,Constant.SUB_AUDIO_PARAMETER135,
                                Constant.SUB_AUDIO_PARAMETER136,Constant.SUB_AUDIO_PARAMETER137,
                                Constant.SUB_AUDIO_PARAMETER138,Constant.SUB_AUDIO_PARAMETER139,
                                Constant.SUB_AUDIO_PARAMETER140,Constant.SUB_AUDIO_PARAMETER141,
                                Constant.SUB_AUDIO_PARAMETER142,Constant.SUB_AUDIO_PARAMETER143,
                                Constant.SUB_AUDIO_PARAMETER144,Constant.SUB_AUDIO_PARAMETER145,
                                Constant.SUB_AUDIO_PARAMETER146,Constant.SUB_AUDIO_PARAMETER147,
                                Constant.SUB_AUDIO_PARAMETER148,Constant.SUB_AUDIO_PARAMETER149,
                                Constant.SUB_AUDIO_PARAMETER150,Constant.SUB_AUDIO_PARAMETER151,
                                Constant.SUB_AUDIO_PARAMETER152,Constant.SUB_AUDIO_PARAMETER153,
                                Constant.SUB_AUDIO_PARAMETER154,Constant.SUB_AUDIO_PARAMETER155,
                                Constant.SUB_AUDIO_PARAMETER156,Constant.SUB_AUDIO_PARAMETER157,
                                Constant.SUB_AUDIO_PARAMETER158,Constant.SUB_AUDIO_PARAMETER159,
                                Constant.SUB_AUDIO_PARAMETER160,Constant.SUB_AUDIO_PARAMETER161,
                                Constant.SUB_AUDIO_PARAMETER162,Constant.SUB_AUDIO_PARAMETER163,
                                Constant.SUB_AUDIO_PARAMETER164,Constant.SUB_AUDIO_PARAMETER165,
                                Constant.SUB_AUDIO_PARAMETER166,Constant.SUB_AUDIO_PARAMETER167,
                                Constant.SUB_AUDIO_PARAMETER168,Constant.SUB_AUDIO_PARAMETER169,
                                Constant.SUB_AUDIO_PARAMETER170,Constant.SUB_AUDIO_PARAMETER171,
                                Constant.SUB_AUDIO_PARAMETER172,Constant.SUB_AUDIO_PARAMETER173,
                                Constant.SUB_AUDIO_PARAMETER174,Constant.SUB_AUDIO_PARAMETER175,
                                Constant.SUB_AUDIO_PARAMETER176,Constant.SUB_AUDIO_PARAMETER177,
                                Constant.SUB_AUDIO_PARAMETER178,Constant.SUB_AUDIO_PARAMETER179,
                                Constant.SUB_AUDIO_PARAMETER180,Constant.SUB_AUDIO_PARAMETER181,
                                Constant.SUB_AUDIO_PARAMETER182,Constant.SUB_AUDIO_PARAMETER183,
                                Constant.SUB_AUDIO_PARAMETER184,Constant.SUB_AUDIO_PARAMETER185,
                                Constant.SUB_AUDIO_PARAMETER186,Constant.SUB_AUDIO_PARAMETER187,
                                Constant.SUB_AUDIO_PARAMETER188,Constant.SUB_AUDIO_PARAMETER189,
                                Constant.SUB_AUDIO_PARAMETER190,Constant.SUB_AUDIO_PARAMETER191,
                                Constant.SUB_AUDIO_PARAMETER192,Constant.SUB_AUDIO_PARAMETER193,
                                Constant.SUB_AUDIO_PARAMETER194,Constant.SUB_AUDIO_PARAMETER195,
                                Constant.SUB_AUDIO_PARAMETER196,Constant.SUB_AUDIO_PARAMETER197,
                                Constant.SUB_AUDIO_PARAMETER198,Constant.SUB_AUDIO_PARAMETER199,
                                Constant.SUB_AUDIO_PARAMETER200,Constant.SUB_AUDIO_PARAMETER201,
                                Constant.SUB_AUDIO_PARAMETER202,Constant.SUB_AUDIO_PARAMETER203,
                                Constant.SUB_AUDIO_PARAMETER204,Constant.SUB_AUDIO_PARAMETER205,
                                Constant.SUB_AUDIO_PARAMETER206,Constant.SUB_AUDIO_PARAMETER207,
                                Constant.SUB_AUDIO_PARAMETER208,Constant.SUB_AUDIO_PARAMETER209,
                                Constant.SUB_AUDIO_PARAMETER210,Constant.SUB_AUDIO_PARAMETER211,
                                Constant.SUB_AUDIO_PARAMETER212,Constant.SUB_AUDIO_PARAMETER213,
                                Constant.SUB_AUDIO_PARAMETER214,Constant.SUB_AUDIO_PARAMETER215,
                                Constant.SUB_AUDIO_PARAMETER216,Constant.SUB_AUDIO_PARAMETER217,
                                Constant.SUB_AUDIO_PARAMETER218,Constant.SUB_AUDIO_PARAMETER219,
                                Constant.SUB_AUDIO_PARAMETER220,Constant.SUB_AUDIO_PARAMETER221,
                                Constant.SUB_AUDIO_PARAMETER222,Constant.SUB_AUDIO_PARAMETER223,
                                Constant.SUB_AUDIO_PARAMETER224,Constant.SUB_AUDIO_PARAMETER225,
                                Constant.SUB_AUDIO_PARAMETER226,Constant.SUB_AUDIO_PARAMETER227,
                                Constant.SUB_AUDIO_PARAMETER228,Constant.SUB_AUDIO_PARAMETER229,
                                Constant.SUB_AUDIO_PARAMETER230,Constant.SUB_AUDIO_PARAMETER231,
                                Constant.SUB_AUDIO_PARAMETER232,Constant.SUB_AUDIO_PARAMETER233,
                                Constant.SUB_AUDIO_PARAMETER234,Constant.SUB_AUDIO_PARAMETER235,
                                Constant.SUB_AUDIO_PARAMETER236,Constant.SUB_AUDIO_PARAMETER237,
                                Constant.SUB_AUDIO_PARAMETER238,Constant.SUB_AUDIO_PARAMETER239,
                                Constant.SUB_AUDIO_PARAMETER240,Constant.SUB_AUDIO_PARAMETER241,
                                Constant.SUB_AUDIO_PARAMETER242,Constant.SUB_AUDIO_PARAMETER243,
                                Constant.SUB_AUDIO_PARAMETER244,Constant.SUB_AUDIO_PARAMETER245,
                                Constant.SUB_AUDIO_PARAMETER246,Constant.SUB_AUDIO_PARAMETER247,
                                Constant.SUB_AUDIO_PARAMETER248,Constant.SUB_AUDIO_PARAMETER249,
                                Constant.SUB_AUDIO_PARAMETER250,Constant.SUB_AUDIO_PARAMETER251,
                                Constant.SUB_AUDIO_PARAMETER252,Constant.SUB_AUDIO_PARAMETER253,
                                Constant.SUB_AUDIO_PARAMETER254,Constant.SUB_AUDIO_PARAMETER255,
                                Constant.SUB_AUDIO_PARAMETER256,Constant.SUB_AUDIO_PARAMETER257,
                                Constant.SUB_AUDIO_PARAMETER258,Constant.SUB_AUDIO_PARAMETER259,
                                Constant.SUB_AUDIO_PARAMETER260
                            };

        #region 定義狀態欄內容
        /// <summary>
        /// 無避碰
        /// </summary>
        private string strCarrier;
        /// <summary>
        /// 資料錯誤
        /// </summary>
        private string strDataErrorMsg;
        /// <summary>
        /// 窄頻
        /// </summary>
        private string strNarrow;
        /// <summary>
        /// 無
        /// </summary>
        private string strNone;
        /// <summary>
        /// 關
        /// </summary>
        private string strOFF;
        /// <summary>
        /// 開
        /// </summary>
        private string strON;
        /// <summary>
        /// 避碰Qt/Qt
        /// </summary>
        private string strQTDQT;
        /// <summary>
        /// 寬頻
        /// </summary>
        private string strWide;
        #endregion
        /// <summary>
        /// 刷新頻道资料中
        /// </summary>
        private bool onRefreshChannelData = false;
        #endregion

        /// <summary>
        /// 加
        /// </summary>
        private string strAdd;
        /// <summary>
        /// 刪
        /// </summary>
        private string strDel;
        /// <summary>
        /// 高
        /// </summary>
        private string strHigh;
        /// <summary>
        /// 低
        /// </summary>
        private string strLow;

        #region FrmChannel
        /// <summary>
        /// FrmChannel
        /// </summary>
        public FrmChannel()
        {
            // Creates the grid, its ten columns and the 1×1 button1, and wires the grid events;
            // every call below depends on these objects existing.
            InitializeComponent();

            // Must run before InitDorDownItem, because the combo item strings (strAdd, strDel,
            // strWide and so on) are only assigned here and would otherwise be added to the lists
            // as null.
            InitUItxt();
            // Must run before GetAllData, which picks list items by position (for example
            // ScanAddDgvC.Items[scanAdd[i]]); with empty lists those lookups would throw and
            // GetAllData would fall into its catch.
            InitDorDownItem();
            // First load of all 200 channels from Renvenex.DataLibrary into the grid, with range
            // checks; the same method is public so it can be called again later to rewrite every
            // row.
            GetAllData();
        }
        #endregion

        #region InitUItxt
        /// <summary>
        /// 初始化介面文字
        /// </summary>
        private void InitUItxt()
        {
            // Every header text set in the designer is replaced here from row 2 of
            // ZalriLinUITextLib.uiTextArry, so the designer headers only show at design time.
            this.Text = ZalriLinUITextLib.uiTextArry[2][0];
            ChannelNoDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][1];
            RXFrequencyDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][2];
            TXFrequencyDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][3];
            DecodeDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][4];
            EncodeDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][5];
            ScanAddDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][6];
            BCLockDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][7];
            // The bandwidth header takes entry 16 of row 2 and the name column entry 17, outside
            // the 1 to 8 sequence used by the other columns.
            BandwidthDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][16];
            BeatShiftDgvC.HeaderText = ZalriLinUITextLib.uiTextArry[2][8];
            channelName.HeaderText = ZalriLinUITextLib.uiTextArry[2][17];

            // Row 3 of uiTextArry supplies the list item texts. CellValueChanged turns a chosen
            // text back into a number with Items.IndexOf, so within one list these texts must
            // differ; with two equal texts the first position would always be stored.
            strON = ZalriLinUITextLib.uiTextArry[3][19];
            strOFF = ZalriLinUITextLib.uiTextArry[3][20];
            strNone = ZalriLinUITextLib.uiTextArry[3][21];
            strWide = ZalriLinUITextLib.uiTextArry[3][27];
            strNarrow = ZalriLinUITextLib.uiTextArry[3][28];
            strCarrier = ZalriLinUITextLib.uiTextArry[3][29];
            strQTDQT = ZalriLinUITextLib.uiTextArry[3][30];
            // strAdd and strDel are read here, in the same method as the other item texts, so all
            // of them exist before InitDorDownItem runs.
            strAdd = ZalriLinUITextLib.uiTextArry[3][35];
            strDel = ZalriLinUITextLib.uiTextArry[3][36];
            strHigh = ZalriLinUITextLib.uiTextArry[3][22];
            strLow = ZalriLinUITextLib.uiTextArry[3][23];

            // Column 0 holds the channel label, not data. Rows 1 to 199 get their number in
            // Constant.CHANNEL_NO_FORMAT, and the last row is labelled Constant.ZERO_STRING instead
            // of 200.
            ChannelDgv.RowCount = 200;
            // The single error text shown by GetAllData, ChannelDgv_DataError and
            // RefreshChannelData.
            strDataErrorMsg = ZalriLinUITextLib.uiTextArry[12][1];

            // Starts at 1 so that row i - 1 gets label i; for example i = 1 writes the label of
            // row 0 and i = 199 that of row 198.
            for (int i = 1; i < 200; i++)
            {
                // Column 0 is read-only and frozen in the designer, so these labels cannot be
                // edited and stay visible while scrolling sideways.
                ChannelDgv[0, i - 1].Value = i.ToString(Constant.CHANNEL_NO_FORMAT);
            }
            ChannelDgv[0, 199].Value = Constant.ZERO_STRING;
        }
        #endregion

        #region InitDorDownItem
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitDorDownItem()
        {
            // Both tone columns share the same 261 entries, SUB_AUDIO_PARAMETER0 to
            // SUB_AUDIO_PARAMETER260, so receive and transmit offer identical choices.
            DecodeDgvC.Items.AddRange(subAudioParameters);
            EncodeDgvC.Items.AddRange(subAudioParameters);
            // The order here defines the stored number: strDel is 0 and strAdd is 1, matching the
            // scanAdd values that GetAllData and CellValueChanged read and write.
            ScanAddDgvC.Items.AddRange(new object[] { strDel, strAdd });
            // Three choices, so a stored BCL of 0, 1 or 2 selects strNone, strCarrier or strQTDQT;
            // GetAllData resets anything above 2 to 0.
            BCLockDgvC.Items.AddRange(new object[] { strNone, strCarrier, strQTDQT });
            // strWide is position 0 and strNarrow position 1 of bandWidth, so the reset value 0
            // used elsewhere shows as strWide.
            BandwidthDgvC.Items.AddRange(new object[] { strWide, strNarrow });
            // strLow is position 0 and strHigh position 1 of TxPower, so the reset value 0 used
            // elsewhere shows as strLow.
            BeatShiftDgvC.Items.AddRange(new object[] { strLow, strHigh });
        }
        #endregion

        #region GetAllData
        /// <summary>
        /// 取得全部資料
        /// </summary>
        public void GetAllData()
        {
            // Position of the column being filled, looked up by column name for each block instead
            // of relying on the designer order.
            int cloumnEX = 0;
            // Despite its name, rows walks over column positions in the two loops of the receive
            // block.
            int rows = 0;
            int indexDgv = 0;
            // Set whenever a stored value was out of range and had to be reset, so one message is
            // shown after all 200 rows instead of one per value.
            bool alarmFlg = false;
            // Moves input focus to the 1×1 button1 before rows are rewritten, so no grid cell
            // keeps focus during the reload.
            button1.Focus();
            // While this is true ChannelDgv_CellValueChanged returns at once, so the values
            // written below are not handled as user edits or written back to DataLibrary.
            onRefreshChannelData = true;

            try
            {
                // Row index and DataLibrary channel index are the same number, 0 to 199, matching
                // the 200 rows created in InitUItxt.
                for (indexDgv = 0; indexDgv < 200; indexDgv++)
                {
                    #region RXFrequencyDgvC
                    //接收頻率
                    cloumnEX = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[RXFrequencyDgvC.Name]);
                    // A found data column has a position of at least 1 because column 0 holds the
                    // channel label, so this block runs only when the position lookup returns a
                    // positive value.
                    if (cloumnEX > 0)
                    {
                        // Only positive values are range-checked; 0 marks an unused channel and is
                        // not an error. A value above maxFrequency or below minFrequency is reset
                        // to 0 in DataLibrary itself, so the row then loads as an empty channel.
                        if ((Renvenex.DataLibrary.frequency[0, indexDgv] > Renvenex.DataLibrary.maxFrequency ||
                            Renvenex.DataLibrary.frequency[0, indexDgv] < Renvenex.DataLibrary.minFrequency) &&
                            Renvenex.DataLibrary.frequency[0, indexDgv] > 0)
                        {
                            Renvenex.DataLibrary.frequency[0, indexDgv] = 0;
                            alarmFlg = true;
                        }

                        // A set receive frequency makes the channel active: its text is shown and
                        // every column to the right is unlocked.
                        if (Renvenex.DataLibrary.frequency[0, indexDgv] > 0)
                        {
                            ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = Renvenex.DataLibrary.frequency[0, indexDgv].ToString(Constant.FREQUENCY_FORMAT);
                            // Covers TX through the name column; the encode cell unlocked here is
                            // locked again further down when the transmit frequency is 0.
                            for (rows = cloumnEX + 1; rows < ChannelDgv.ColumnCount; rows++)
                            {
                                ChannelDgv.Rows[indexDgv].Cells[rows].ReadOnly = false;
                                ChannelDgv.Rows[indexDgv].Cells[rows].Style.BackColor = Color.White;
                            }
                        }
                        else
                        {
                            // An empty channel shows a blank receive cell, and every later cell is
                            // blanked, locked and painted with the form background to look
                            // disabled.
                            ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = Constant.EMPTY_STRING;
                            for (rows = cloumnEX + 1; rows < ChannelDgv.ColumnCount; rows++)
                            {
                                ChannelDgv.Rows[indexDgv].Cells[rows].Value = Constant.EMPTY_STRING;
                                ChannelDgv.Rows[indexDgv].Cells[rows].ReadOnly = true;
                                ChannelDgv.Rows[indexDgv].Cells[rows].Style.BackColor = this.BackColor;
                            }
                            // Skips the remaining blocks for this row, so the stored tone, scan,
                            // lock, bandwidth, power and name of an empty channel are neither
                            // checked nor shown; unlike RefreshChannelData, this path leaves them
                            // unchanged in DataLibrary.
                            continue;
                        }
                    }
                    #endregion

                    #region TXFrequencyDgvC
                    //發射頻率
                    cloumnEX = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[TXFrequencyDgvC.Name]);
                    if (cloumnEX > 0)
                    {
                        // Same rule as the receive frequency: a positive value outside
                        // minFrequency to maxFrequency is set to 0 and flagged.
                        if ((Renvenex.DataLibrary.frequency[1, indexDgv] > Renvenex.DataLibrary.maxFrequency ||
                            Renvenex.DataLibrary.frequency[1, indexDgv] < Renvenex.DataLibrary.minFrequency) &&
                            Renvenex.DataLibrary.frequency[1, indexDgv] > 0)
                        {
                            Renvenex.DataLibrary.frequency[1, indexDgv] = 0;
                            alarmFlg = true;
                        }

                        // A zero transmit frequency shows a blank cell while the rest of the row
                        // stays editable, since only the receive frequency decides whether the row
                        // is locked.
                        if (Renvenex.DataLibrary.frequency[1, indexDgv] > 0)
                        {
                            ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = Renvenex.DataLibrary.frequency[1, indexDgv].ToString(Constant.FREQUENCY_FORMAT);
                        }
                        else
                        {
                            ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = Constant.EMPTY_STRING;
                        }
                    }
                    #endregion

                    #region DecodeDgvC
                    //接收亞音
                    cloumnEX = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[DecodeDgvC.Name]);
                    if (cloumnEX > 0)
                    {
                        // The stored receive tone is shown as it is, with no check against the
                        // list or CheckSubAudio.
                        ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = Renvenex.DataLibrary.subAudio[0, indexDgv];
                    }
                    #endregion

                    #region EncodeDgvC
                    //發射亞音
                    cloumnEX = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[EncodeDgvC.Name]);
                    if (cloumnEX > 0)
                    {
                        // The transmit tone is editable only while there is a transmit frequency;
                        // otherwise it is blanked and locked, as RefreshChannelData and the TX
                        // case of CellValueChanged also do.
                        if (Renvenex.DataLibrary.frequency[1, indexDgv] > 0)
                        {
                            ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = Renvenex.DataLibrary.subAudio[1, indexDgv];
                            ChannelDgv.Rows[indexDgv].Cells[cloumnEX].ReadOnly = false;
                            ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Style.BackColor = Color.White;
                        }
                        else
                        {
                            ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = Constant.EMPTY_STRING;
                            ChannelDgv.Rows[indexDgv].Cells[cloumnEX].ReadOnly = true;
                            ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Style.BackColor = this.BackColor;
                        }
                    }
                    #endregion

                    #region ScanAddDgvC
                    //掃描加入
                    cloumnEX = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[ScanAddDgvC.Name]);
                    if (cloumnEX > 0)
                    {
                        // scanAdd has two valid values, 0 and 1; anything larger is set to 1,
                        // which is strAdd in the list, and flagged.
                        if (Renvenex.DataLibrary.scanAdd[indexDgv] > 1)
                        {
                            Renvenex.DataLibrary.scanAdd[indexDgv] = 1;
                            alarmFlg = true;
                        }

                        // The cell receives the item text at the stored position, not the number
                        // itself, so the value matches an entry of the combo list.
                        ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = ScanAddDgvC.Items[Renvenex.DataLibrary.scanAdd[indexDgv]];
                    }
                    #endregion

                    #region BCLockDgvC
                    //頻道鎖
                    cloumnEX = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[BCLockDgvC.Name]);
                    if (cloumnEX > 0)
                    {
                        // Only 0, 1 and 2 are valid; a larger BCL is reset to 0, which shows as
                        // strNone.
                        if (Renvenex.DataLibrary.BCL[indexDgv] > 2)
                        {
                            Renvenex.DataLibrary.BCL[indexDgv] = 0;
                            alarmFlg = true;
                        }

                        ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = BCLockDgvC.Items[Renvenex.DataLibrary.BCL[indexDgv]];
                    }
                    #endregion

                    #region BandwidthDgvC
                    //寬窄頻
                    cloumnEX = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[BandwidthDgvC.Name]);
                    if (cloumnEX > 0)
                    {
                        // Values above 1 reset to 0, the first item of BandwidthDgvC.
                        if (Renvenex.DataLibrary.bandWidth[indexDgv] > 1)
                        {
                            Renvenex.DataLibrary.bandWidth[indexDgv] = 0;
                            alarmFlg = true;
                        }

                        ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = BandwidthDgvC.Items[Renvenex.DataLibrary.bandWidth[indexDgv]];
                    }
                    #endregion

                    #region BeatShiftDgvC
                    //高低功率
                    cloumnEX = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[BeatShiftDgvC.Name]);
                    if (cloumnEX > 0)
                    {
                        // A TxPower above 1 is reset to 0, the position of strLow, and flagged
                        // like the other corrections.
                        if (Renvenex.DataLibrary.TxPower[indexDgv] > 1)
                        {
                            Renvenex.DataLibrary.TxPower[indexDgv] = 0;
                            alarmFlg = true;
                        }

                        ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = BeatShiftDgvC.Items[Renvenex.DataLibrary.TxPower[indexDgv]];
                    }
                    #endregion

                    #region channelName
                    cloumnEX = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[channelName.Name]);
                    if (cloumnEX > 0)
                    {
                        // The name is copied as stored; the 8-character limit of the column
                        // applies only to typing, not to values written here.
                        ChannelDgv.Rows[indexDgv].Cells[cloumnEX].Value = Renvenex.DataLibrary.channelName[indexDgv];
                    }
                    #endregion  
                }

                // Every correction made above is already saved back into DataLibrary; the message
                // only tells the user that loaded data was changed.
                if (alarmFlg)
                {
                    MessageBox.Show(this, strDataErrorMsg);
                }
            }
            catch
            {
                // Any exception, such as an index outside a list or a DataLibrary array too short
                // for 200 channels, ends the loop at the current row; later rows keep their
                // previous contents and only this message is shown.
                MessageBox.Show(this, strDataErrorMsg);
            }

            // Cleared after both the normal and the exception path, because the catch swallows the
            // exception and a flag left set would make the grid ignore all later edits.
            onRefreshChannelData = false;
            // Sends the key sequence held in Constant.TRANSLATE through SendKeys, which types it
            // into whatever control is active at that moment.
            SendKeys.Send(Constant.TRANSLATE);
        }
        #endregion

        #region ChannelDgv_CellClick
        /// <summary>
        /// 滑鼠單擊單元格改動單元格下拉表中內容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelDgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a locked cell selects its whole row instead of opening an editor, so the
            // click still gives visible feedback.
            if (ChannelDgv.CurrentCell.ReadOnly)
            {
                ChannelDgv.CurrentCell.OwningRow.Selected = true;
            }
            // Clicks on a header report -1 for the row or column and are skipped here.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (ChannelDgv[e.ColumnIndex, e.RowIndex] != null)
                {
                    if (ChannelDgv[e.ColumnIndex, e.RowIndex].ReadOnly == false)
                    {
                        // Only combo-box columns get the one-click drop-down; text columns already
                        // start editing on entry because EditMode is EditOnEnter.
                        DataGridViewComboBoxColumn column1 = ChannelDgv.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
                        if (column1 != null)
                        {
                            // Makes the clicked cell current first, because BeginEdit always acts
                            // on the current cell.
                            ChannelDgv.CurrentCell = ChannelDgv[e.ColumnIndex, e.RowIndex];
                            // BeginEdit(true) selects all text in the editor so typing replaces
                            // the old value.
                            ChannelDgv.BeginEdit(true);
                            DataGridViewComboBoxEditingControl comboBox1 = ChannelDgv.EditingControl as DataGridViewComboBoxEditingControl;
                            if (comboBox1 != null)
                            {
                                // Opening the list right away lets the user pick a value with one
                                // click instead of having to click a second time on the arrow.
                                comboBox1.DroppedDown = true;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region ChannelDgv_DataError
        /// <summary>
        /// 表屬性設成NotSet時出錯事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelDgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Every grid data error shows the same message; the event arguments are left as they
            // are.
            MessageBox.Show(this, strDataErrorMsg);
        }
        #endregion

        #region CloseBtn_Click
        /// <summary>
        /// 關閉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();//關閉窗體
        }
        #endregion

        #region ChannelDgv_CellValueChanged
        /// <summary>
        /// 儲存格值變更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelDgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only real user edits are handled: the cell must still be in edit mode and no load or
            // refresh may be running. Values written by GetAllData, RefreshChannelData or the
            // cases below therefore do not come back here.
            if (!ChannelDgv.IsCurrentCellInEditMode || onRefreshChannelData)
            {
                return;
            }

            // Set before any write to the grid so that normalised values written back into the
            // cell do not raise this handler again.
            onRefreshChannelData = true;
            // Cleared on every accepted edit, whatever column it is in.
            Renvenex.DataLibrary.saveflg = false;

            int index = 0;
            decimal d0 = 0;

            int rowx = e.RowIndex;	// 資料列
            int cloumnx = e.ColumnIndex;	// 資料行
            // Columns are matched by name against Constant values, so each constant must equal the
            // Name given in the designer; a column whose name matches nothing ends in the empty
            // default branch and changes no data.
            switch (ChannelDgv.Columns[cloumnx].Name)
            {
                #region RXFrequencyDgvC
                //接收頻率
                case Constant.RXFrequencyDgvC:
                    // The old receive frequency is kept so that a change between zero and non-zero
                    // can be detected after the new value is stored.
                    d0 = Renvenex.DataLibrary.frequency[0, rowx];
                    // The typed text is replaced by its normalised form; an empty result means the
                    // user cleared or entered an unreadable frequency.
                    ChannelDgv[cloumnx, rowx].Value = CheckFrequency(rowx, cloumnx);

                    if (!string.IsNullOrEmpty((string)ChannelDgv.Rows[rowx].Cells[cloumnx].Value))
                    {
                        // When the channel had no receive frequency before, the new value is also
                        // copied to the transmit frequency, in DataLibrary and in the grid, so a
                        // new channel starts with equal receive and transmit frequencies.
                        if (Renvenex.DataLibrary.frequency[0, rowx] <= 0)
                        {
                            Renvenex.DataLibrary.frequency[1, rowx] = decimal.Parse(ChannelDgv[cloumnx, rowx].Value.ToString());
                            // Column 2 is written by fixed position, which is the place of
                            // TXFrequencyDgvC in the designer column order; reordering the columns
                            // would make this write into another column.
                            ChannelDgv[2, rowx].Value = ChannelDgv[cloumnx, rowx].Value;
                        }
                        Renvenex.DataLibrary.frequency[0, rowx] = decimal.Parse(ChannelDgv.Rows[rowx].Cells[cloumnx].Value.ToString());

                    }
                    else
                    {
                        // An empty cell sets the receive frequency to 0, which marks the channel
                        // as unused.
                        Renvenex.DataLibrary.frequency[0, rowx] = 0;
                    }

                    // 接收頻率由有變無或由無變有時，刷新整列
                    if (d0 > 0 && Renvenex.DataLibrary.frequency[0, rowx] == 0 ||
                        d0 == 0 && Renvenex.DataLibrary.frequency[0, rowx] > 0)
                    {
                        // Called only when the channel is switched on or off. Example: old value 0
                        // and new value 145.000 unlocks the row; clearing a set frequency locks
                        // the row and resets all its stored data to defaults.
                        RefreshChannelData(rowx);
                    }
                    break;
                #endregion

                #region TXFrequencyDgvC
                //發射頻率
                case Constant.TXFrequencyDgvC:
                    // The transmit frequency passes through the same CheckFrequency rules as the
                    // receive frequency but never triggers a row refresh.
                    ChannelDgv[cloumnx, rowx].Value = CheckFrequency(rowx, cloumnx);
                    if (!string.IsNullOrEmpty((string)ChannelDgv.Rows[rowx].Cells[cloumnx].Value))
                    {
                        Renvenex.DataLibrary.frequency[1, rowx] = decimal.Parse(ChannelDgv.Rows[rowx].Cells[cloumnx].Value.ToString());
                    }
                    else
                    {
                        Renvenex.DataLibrary.frequency[1, rowx] = 0;
                    }

                    // cloumnx is reused to address the transmit tone cell, whose lock state
                    // follows the new transmit frequency.
                    cloumnx = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[EncodeDgvC.Name]);
                    if (cloumnx > 0)
                    {
                        if (Renvenex.DataLibrary.frequency[1, rowx] > 0)
                        {
                            ChannelDgv.Rows[rowx].Cells[cloumnx].ReadOnly = false;
                            ChannelDgv.Rows[rowx].Cells[cloumnx].Style.BackColor = Color.White;
                            // A transmit tone that was never set shows Constant.OFF instead of an
                            // empty cell when the cell is unlocked.
                            if (String.IsNullOrEmpty(Renvenex.DataLibrary.subAudio[1, rowx]))
                            {
                                ChannelDgv.Rows[rowx].Cells[cloumnx].Value = Constant.OFF;
                            }
                            else
                            {
                                ChannelDgv.Rows[rowx].Cells[cloumnx].Value = Renvenex.DataLibrary.subAudio[1, rowx];
                            }
                        }
                        else
                        {
                            // Without a transmit frequency the transmit tone is locked and
                            // blanked, but its stored value in subAudio is kept.
                            ChannelDgv.Rows[rowx].Cells[cloumnx].ReadOnly = true;
                            ChannelDgv.Rows[rowx].Cells[cloumnx].Style.BackColor = this.BackColor;
                            ChannelDgv.Rows[rowx].Cells[cloumnx].Value = Constant.EMPTY_STRING;
                        }
                    }
                    break;
                #endregion

                #region DecodeDgvC
                //接收亞音
                case Constant.DecodeDgvC:
                    // CheckSubAudio turns free typing into a standard form, for example a number
                    // above 260 becomes 260.
                    ChannelDgv[cloumnx, rowx].Value = CheckSubAudio((String)ChannelDgv[cloumnx, rowx].Value);
                    if (!string.IsNullOrEmpty((string)ChannelDgv.Rows[rowx].Cells[cloumnx].Value))
                    {
                        Renvenex.DataLibrary.subAudio[0, rowx] = ChannelDgv[cloumnx, rowx].Value.ToString();
                    }
                    else
                    {
                        // If the normalised text is empty the stored tone falls back to
                        // Constant.OFF instead of an empty string.
                        Renvenex.DataLibrary.subAudio[0, rowx] = Constant.OFF;
                    }
                    break;
                #endregion

                #region EncodeDgvC
                //發射亞音
                case Constant.EncodeDgvC:
                    ChannelDgv[cloumnx, rowx].Value = CheckSubAudio((String)ChannelDgv[cloumnx, rowx].Value);
                    if (!string.IsNullOrEmpty((string)ChannelDgv.Rows[rowx].Cells[cloumnx].Value))
                    {
                        Renvenex.DataLibrary.subAudio[1, rowx] = ChannelDgv[cloumnx, rowx].Value.ToString();
                    }
                    else
                    {
                        Renvenex.DataLibrary.subAudio[1, rowx] = Constant.OFF;
                    }
                    break;
                #endregion

                #region ScanAddDgvC
                //掃描加入
                case Constant.ScanAddDgvC:
                    // The chosen text is turned back into its list position, which is the number
                    // stored in DataLibrary.
                    index = ScanAddDgvC.Items.IndexOf((string)ChannelDgv.Rows[rowx].Cells[cloumnx].Value);
                    if (index < 0)
                    {
                        // A text that is not in the list stores 1, the strAdd position, the same
                        // value GetAllData uses for out-of-range data.
                        Renvenex.DataLibrary.scanAdd[rowx] = 1;
                    }
                    else
                    {
                        Renvenex.DataLibrary.scanAdd[rowx] = (byte)index;
                    }
                    break;
                #endregion

                #region BCLockDgvC
                //頻道鎖
                case Constant.BCLockDgvC:
                    index = BCLockDgvC.Items.IndexOf((string)ChannelDgv.Rows[rowx].Cells[cloumnx].Value);
                    if (index < 0)
                    {
                        // A text that is not in the list stores 0, the strNone position.
                        Renvenex.DataLibrary.BCL[rowx] = 0;
                    }
                    else
                    {
                        Renvenex.DataLibrary.BCL[rowx] = (byte)index;
                    }
                    break;
                #endregion

                #region BandwidthDgvC
                //寬窄頻
                case Constant.BandwidthDgvC:
                    index = BandwidthDgvC.Items.IndexOf((string)ChannelDgv.Rows[rowx].Cells[cloumnx].Value);
                    if (index < 0)
                    {
                        // A text that is not in the list stores 0, the strWide position.
                        Renvenex.DataLibrary.bandWidth[rowx] = 0;
                    }
                    else
                    {
                        Renvenex.DataLibrary.bandWidth[rowx] = (byte)index;
                    }
                    break;
                #endregion

                #region BeatShiftDgvC
                //高低功率
                case Constant.BeatShiftDgvC:
                    index = BeatShiftDgvC.Items.IndexOf((string)ChannelDgv.Rows[rowx].Cells[cloumnx].Value);
                    if (index < 0)
                    {
                        // A text that is not in the list stores 0, the strLow position.
                        Renvenex.DataLibrary.TxPower[rowx] = 0;
                    }
                    else
                    {
                        Renvenex.DataLibrary.TxPower[rowx] = (byte)index;
                    }
                    break;
                #endregion

                #region channelName
                case Constant.channelName:
                    // The typed name is stored as it is; typing is limited to 8 characters by
                    // MaxInputLength in the designer.
                    Renvenex.DataLibrary.channelName[rowx] = (string)ChannelDgv.Rows[rowx].Cells[cloumnx].Value;
                    break;


                #endregion
                default:
                    break;
            }

            // Cleared at the end of every case so that the next user edit is handled again.
            onRefreshChannelData = false;
        }
        #endregion

        #region CheckFrequency
        /// <summary>
        /// 檢測頻率
        /// </summary>
        /// <param name="rowx"></param>
        /// <param name="cloumnx"></param>
        /// <returns></returns>
        private string CheckFrequency(int rowx, int cloumnx)
        {
            decimal frequency1;
            try
            {
                // Reads the cell text with the current culture's number format; an unreadable
                // text, or a null cell value whose ToString throws, ends in the catch and counts
                // as 0.
                frequency1 = Convert.ToDecimal(ChannelDgv.Rows[rowx].Cells[cloumnx].Value.ToString());
            }
            catch
            {
                frequency1 = 0;
            }
            // Zero, including every unreadable input, returns an empty string, which the callers
            // treat as no frequency.
            if (frequency1 == 0)
            {
                return Constant.EMPTY_STRING;
            }
            // Values outside the allowed range are clamped to its nearest end instead of being
            // rejected.
            if (frequency1 > Renvenex.DataLibrary.maxFrequency)
            {
                frequency1 = Renvenex.DataLibrary.maxFrequency;
            }
            else if (frequency1 < Renvenex.DataLibrary.minFrequency)
            {
                frequency1 = Renvenex.DataLibrary.minFrequency;
            }

            // Multiplying by 1000 turns the value into thousandths of its unit, the scale at which
            // the 5 and 6.25 step checks are made.
            decimal d5 = frequency1 * 1000;
            decimal d6 = 5; //5k
            // A value already on a 5 step is returned unchanged, for example 145.005 gives d5 =
            // 145005 and 145005 % 5 = 0.
            if (d5 % d6 != 0)
            {
                // A value on a 6.25 step is also kept: 145.0125 gives d5 = 145012.5, which is not
                // a multiple of 5 but is 6.25 × 23202, so it is returned unchanged.
                d6 = 6.25M;//6.25
                if (d5 % d6 != 0)
                {
                    #region 取整至5k步進
                    d6 = 5;
                    // Off-grid values are rounded to the nearest 5 kHz, or one step down when that
                    // lies above maxFrequency. Example: 145.0012 MHz gives d5 = 145001.2, and
                    // 145001.2 / 5 = 29000.24, which rounds to 29000, so 145.000 MHz.
                    if ((Math.Floor((d5 / d6) + 0.5M)) * d6 / 1000 > Renvenex.DataLibrary.maxFrequency)
                    {
                        frequency1 = ((Math.Floor((d5 / d6) + 0.5M)) - 1) * d6 / 1000;
                    }
                    else
                    {
                        frequency1 = Math.Floor(d5 / d6 + 0.5M) * d6 / 1000;
                    }
                    #endregion
                }
            }

            // Every non-empty result is formatted with Constant.FREQUENCY_FORMAT, so the cell text
            // and the number later parsed from it have the same form.
            return frequency1.ToString(Constant.FREQUENCY_FORMAT);
        }
        #endregion

        #region CheckSubAudio
        /// <summary>
        /// 檢測亞音
        /// </summary>
        /// <param name="subAudios"></param>
        /// <returns></returns>
        private string CheckSubAudio(string subAudios)
        {
            // Empty input and any text longer than 5 characters become Constant.OFF at once, so a
            // 6-character code is never parsed.
            if (string.IsNullOrEmpty(subAudios) || subAudios.Length > 5)
            {
                subAudios = Constant.OFF;
                return subAudios;
            }

            double d0 = 0;

            // Both tests ignore case and use the current culture, so d023n is handled the same as
            // D023N.
            if (subAudios.StartsWith(Constant.D, true, null)
                && subAudios.EndsWith(Constant.N, true, null))
            {
                // Trim strips only leading and trailing D/N letters. The digits left are
                // reformatted with Constant.DCS_CODE_FORMAT between the same prefix and suffix.
                subAudios = subAudios.Trim(new Char[] { 'D', 'd', 'N', 'n' });
                try
                {
                    // The digits left after trimming are parsed as an integer; input such as DN
                    // leaves an empty string, Convert.ToInt32 throws, and the result is
                    // Constant.OFF.
                    subAudios = Constant.D + Convert.ToInt32(subAudios).ToString(Constant.DCS_CODE_FORMAT) + Constant.N;
                    // The check runs on the whole formatted string; any 8 or 9 in it replaces the
                    // code with Constant.D023N, as for input D128N.
                    if (subAudios.IndexOf('8') < 0 && subAudios.IndexOf('9') < 0)
                    {
                        return subAudios;
                    }
                    else
                    {
                        subAudios = Constant.D023N;
                    }

                }
                catch
                {
                    subAudios = Constant.OFF;
                }
                return subAudios;
            }
            else if (subAudios.StartsWith(Constant.D, true, null)
                      && subAudios.EndsWith(Constant.I, true, null))
            {
                subAudios = subAudios.Trim(new Char[] { 'D', 'd', 'I', 'i' });
                try
                {
                    subAudios = Constant.D + Convert.ToInt32(subAudios).ToString(Constant.DCS_CODE_FORMAT) + Constant.I;
                    if (subAudios.IndexOf('8') < 0 && subAudios.IndexOf('9') < 0)
                    {
                        return subAudios;
                    }
                    else
                    {
                        subAudios = Constant.D031I;
                    }
                }
                catch
                {
                    subAudios = Constant.OFF;
                }
                return subAudios;
            }
            try
            {
                // A numeric tone is clamped to 60..260 and formatted with Constant.CTCSS_FORMAT.
                // Example: 300 becomes 260.
                d0 = Convert.ToDouble(subAudios);
                if (d0 > 260)
                {
                    d0 = 260;
                }
                else if (d0 < 60)
                {
                    // Example: 5 becomes 60, the lower end of the range.
                    d0 = 60;
                }
                subAudios = d0.ToString(Constant.CTCSS_FORMAT);
            }
            catch
            {
                // Text that is neither a D code nor a number, such as ABC, becomes Constant.OFF.
                subAudios = Constant.OFF;
            }
            return subAudios;
        }
        #endregion

        #region RefreshChannelData
        /// <summary>
        /// 刷新頻道資料
        /// </summary>
        /// <param name="rowNo"></param>
        private void RefreshChannelData(int rowNo)
        {
            // Guards the grid writes below; this method is called from inside
            // ChannelDgv_CellValueChanged, which has already set the flag, and sets it again so it
            // also works when called alone.
            onRefreshChannelData = true;
            try
            {
                int cloumn = ChannelDgv.Columns.IndexOf(
                    ChannelDgv.Columns[RXFrequencyDgvC.Name]);
                if (cloumn > 0)
                {
                    // The receive frequency alone decides whether the row is unlocked and shown or
                    // locked and reset.
                    if (Renvenex.DataLibrary.frequency[0, rowNo] > 0)
                    {
                        ChannelDgv.Rows[rowNo].Cells[cloumn].Value = Renvenex.DataLibrary.frequency[0, rowNo].ToString(Constant.FREQUENCY_FORMAT);
                        // Unlocks every column to the right of the receive frequency; the transmit
                        // tone may be locked again below when there is no transmit frequency.
                        for (int indexDgv = cloumn + 1; indexDgv < ChannelDgv.ColumnCount; indexDgv++)
                        {
                            ChannelDgv.Rows[rowNo].Cells[indexDgv].ReadOnly = false;
                            ChannelDgv.Rows[rowNo].Cells[indexDgv].Style.BackColor = Color.White;
                        }
                    }
                    else
                    {
                        // Switching a channel off blanks and locks every later cell in the grid
                        // and, below, resets all of its stored data.
                        ChannelDgv.Rows[rowNo].Cells[cloumn].Value = Constant.EMPTY_STRING;
                        for (int indexDgv = cloumn + 1; indexDgv < ChannelDgv.ColumnCount; indexDgv++)
                        {
                            ChannelDgv.Rows[rowNo].Cells[indexDgv].ReadOnly = true;
                            ChannelDgv.Rows[rowNo].Cells[indexDgv].Style.BackColor = this.BackColor;
                            ChannelDgv.Rows[rowNo].Cells[indexDgv].Value = Constant.EMPTY_STRING;
                        }
                        // The reset values match the defaults used elsewhere: frequencies 0, tones
                        // Constant.OFF, scanAdd 1 (strAdd), BCL, bandwidth and power 0, and an
                        // empty name.
                        Renvenex.DataLibrary.frequency[0, rowNo] = 0;
                        Renvenex.DataLibrary.frequency[1, rowNo] = 0;
                        Renvenex.DataLibrary.subAudio[0, rowNo] = Constant.OFF;
                        Renvenex.DataLibrary.subAudio[1, rowNo] = Constant.OFF;
                        Renvenex.DataLibrary.scanAdd[rowNo] = 1;
                        Renvenex.DataLibrary.BCL[rowNo] = 0;
                        Renvenex.DataLibrary.bandWidth[rowNo] = 0;
                        Renvenex.DataLibrary.TxPower[rowNo] = 0;
                        Renvenex.DataLibrary.channelName[rowNo] = Constant.EMPTY_STRING;

                        // Clears the guard before the early return, since the end of the method is
                        // skipped on this path.
                        onRefreshChannelData = false;
                        return;
                    }
                }

                //發射頻率
                cloumn = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[TXFrequencyDgvC.Name]);
                if (cloumn > 0)
                {
                    // The transmit frequency is shown as stored, or blank when 0.
                    if (Renvenex.DataLibrary.frequency[1, rowNo] > 0)
                    {
                        ChannelDgv.Rows[rowNo].Cells[cloumn].Value = Renvenex.DataLibrary.frequency[1, rowNo].ToString(Constant.FREQUENCY_FORMAT);
                    }
                    else
                    {
                        ChannelDgv.Rows[rowNo].Cells[cloumn].Value = Constant.EMPTY_STRING;
                    }
                }

                //接收亞音
                cloumn = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[DecodeDgvC.Name]);
                if (cloumn > 0)
                {
                    // An empty stored receive tone is shown as Constant.OFF.
                    if (string.IsNullOrEmpty(Renvenex.DataLibrary.subAudio[0, rowNo]))
                    {
                        ChannelDgv.Rows[rowNo].Cells[cloumn].Value = Constant.OFF;
                    }
                    else
                    {
                        ChannelDgv.Rows[rowNo].Cells[cloumn].Value = Renvenex.DataLibrary.subAudio[0, rowNo];
                    }
                }

                //發射亞音
                cloumn = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[EncodeDgvC.Name]);
                if (cloumn > 0)
                {
                    // Same rule as in GetAllData: the transmit tone is editable only while the
                    // transmit frequency is positive.
                    if (Renvenex.DataLibrary.frequency[1, rowNo] > 0)
                    {
                        ChannelDgv.Rows[rowNo].Cells[cloumn].ReadOnly = false;
                        ChannelDgv.Rows[rowNo].Cells[cloumn].Style.BackColor = Color.White;
                        if (String.IsNullOrEmpty(Renvenex.DataLibrary.subAudio[1, rowNo]))
                        {
                            ChannelDgv.Rows[rowNo].Cells[cloumn].Value = Constant.OFF;
                        }
                        else
                        {
                            ChannelDgv.Rows[rowNo].Cells[cloumn].Value = Renvenex.DataLibrary.subAudio[1, rowNo];
                        }
                    }
                    else
                    {
                        ChannelDgv.Rows[rowNo].Cells[cloumn].ReadOnly = true;
                        ChannelDgv.Rows[rowNo].Cells[cloumn].Style.BackColor = this.BackColor;
                        ChannelDgv.Rows[rowNo].Cells[cloumn].Value = Constant.EMPTY_STRING;
                    }
                }

                //掃描加入
                cloumn = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[ScanAddDgvC.Name]);
                if (cloumn > 0)
                {
                    // No range check is made here; the list indexes rely on DataLibrary holding
                    // values that GetAllData or CellValueChanged already kept in range, and an
                    // index outside a list would land in the catch below.
                    ChannelDgv.Rows[rowNo].Cells[cloumn].Value = ScanAddDgvC.Items[Renvenex.DataLibrary.scanAdd[rowNo]];
                }
                //頻道鎖
                cloumn = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[BCLockDgvC.Name]);
                if (cloumn > 0)
                {
                    ChannelDgv.Rows[rowNo].Cells[cloumn].Value = BCLockDgvC.Items[Renvenex.DataLibrary.BCL[rowNo]];
                }
                //寬窄頻
                cloumn = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[BandwidthDgvC.Name]);
                if (cloumn > 0)
                {
                    ChannelDgv.Rows[rowNo].Cells[cloumn].Value = BandwidthDgvC.Items[Renvenex.DataLibrary.bandWidth[rowNo]];
                }
                //功率
                cloumn = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[BeatShiftDgvC.Name]);
                if (cloumn > 0)
                {
                    ChannelDgv.Rows[rowNo].Cells[cloumn].Value = BeatShiftDgvC.Items[Renvenex.DataLibrary.TxPower[rowNo]];
                }
                //CH NAME
                cloumn = ChannelDgv.Columns.IndexOf(ChannelDgv.Columns[channelName.Name]);
                if (cloumn > 0)
                {
                    ChannelDgv.Rows[rowNo].Cells[cloumn].Value = Renvenex.DataLibrary.channelName[rowNo];
                }
            }
            catch
            {
                // Shows the shared error text; cells filled before the exception keep their new
                // values.
                MessageBox.Show(this, strDataErrorMsg);
            }
            // The RX case of ChannelDgv_CellValueChanged calls this method as its last step, so
            // clearing the flag here does not expose any later grid write in that case.
            onRefreshChannelData = false;
        }
        #endregion

        #region panel1_Paint
        /// <summary>
        /// 繪製圖形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region ChannelDgv_CellContentClick
        /// <summary>
        /// 單元格內容單擊事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelDgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        #region ChannelDgv_EditingControlShowing
        /// <summary>
        /// DC EditingControl 顯示事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelDgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Runs each time the grid shows an editor for a cell.
            DataGridView dgv = (DataGridView)sender;
            // Compares the exact runtime type name, so only cells whose type is named
            // DataGridViewComboBoxCell are hooked; a derived cell type with another name is
            // skipped.
            if (dgv.CurrentCell.GetType().Name == "DataGridViewComboBoxCell")
            {
                ComboBox cb = (ComboBox)e.Control;
                // The grid reuses its editing control between cells, so the handler is removed
                // before it is added again, which keeps one subscription instead of one more per
                // edit.
                cb.SelectedIndexChanged -= new EventHandler(this.comboBox_SelectedIndexChanged);
                cb.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
            }
        }
        #endregion

        #region comboBox_SelectedIndexChanged
        /// <summary>
        /// 選定索引下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
        }
        #endregion

        #region FrmChannel_Load
        /// <summary>
        /// FrmChannel_Load
        /// </summary>
        private void FrmChannel_Load(object sender, EventArgs e)
        {
            // Sets the hasNew flag inherited from FrmParent when the form loads.
            hasNew = true;
        }
        #endregion

        #region ChannelDgv_Leave
        /// <summary>
        /// ChannelDgv_Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelDgv_Leave(object sender, EventArgs e)
        {
        }
        #endregion


        #region ChannelDgv_RowStateChanged
        /// <summary>
        /// ChannelDgv_RowStateChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelDgv_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
        }
        #endregion

        #region ClearFocus
        /// <summary>
        /// ClearFocus
        /// </summary>
        public void ClearFocus()
        {
            // Clears the guard first so the call to ChannelDgv_CellValueChanged below is not
            // skipped because of a refresh left running.
            onRefreshChannelData = false;
            // Moves focus off the grid to the 1×1 button1 before the pending value is stored.
            button1.Focus();
            // Builds event arguments for the current cell; this needs a current cell in the grid.
            DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(
                    ChannelDgv.CurrentCell.ColumnIndex,
                    ChannelDgv.CurrentCell.RowIndex);
            // Runs the same storing logic as a user edit, so a typed value still in the cell is
            // written to DataLibrary; the handler acts only if the cell is still in edit mode at
            // this point.
            this.ChannelDgv_CellValueChanged(this, e);
            ChannelDgv.ClearSelection();
            // Commits and closes the editor, then BeginEdit(false) reopens editing on the current
            // cell without selecting its text.
            ChannelDgv.EndEdit();
            ChannelDgv.BeginEdit(false);
            // Focus is moved to button1 again because BeginEdit can place it back on the grid's
            // editing control.
            button1.Focus();
        }
        #endregion
    }
}
