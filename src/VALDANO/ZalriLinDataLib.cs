/*
 * Holds the radio's working data in one mutable object: per-channel arrays of 200 entries,
 * frequency and sub-audio tables with two rows per channel, a cache of 250 byte buffers, link
 * settings, and one object of each settings model. The constructor sets link defaults and empty
 * models only. InitData must run next: it allocates the channel arrays and cache, replaces the
 * models, and fills in radio defaults through InitRadio. Until then the channel fields are null.
 * Two static events let forms refresh when data is loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALDANO.Model;


namespace VALDANO
{
    public class ZalriLinDataLib
    {
        public string handData;
        public string band;
        public byte[] bandWidth;
        public byte[] BCL;
        public byte[] TxPower;
        /// <summary>
        /// Indexed [row, channel], with row 0-1 and channel 0-199 once InitData has run; every slot
        /// starts at 0.
        /// </summary>
        public decimal[,] frequency;
        public decimal maxFrequency;
        public decimal minFrequency;
        public string model;
        public bool oneWayControl;
        public string password;
        public string portName;
        public int baud;
        /// <summary>
        /// 250 buffers of 69 bytes each once InitData has run.
        /// </summary>
        public byte[][] RWCache;
        public bool saveflg;
        /// <summary>
        /// One byte per channel, set to 1 for every channel by InitData.
        /// </summary>
        public byte[] scanAdd;
        public int squelchLevel;
        /// <summary>
        /// Same layout as frequency; every slot starts as "OFF", one of the forms the grid cell
        /// produces.
        /// </summary>
        public string[,] subAudio;
        public int voxLevel;
        public string[] channelName;
        public byte[][] debugeCache;

        public AnalogSetting analogSetting;
        public CloudSetting cloudSetting;
        public DeviceInfo deviceInfo;
        public DeviceSetting deviceSetting;
        public FeatureSetting featureSetting;
        public KeySetting keySetting;
        public PlateForm plateForm;
        public Telephone telephone;
        public UserDefine userDefine;
        public List<string> keys;

        public delegate void AllUpdateNotification();
        /// <summary>
        /// The events are static, so all instances share one set of subscribers.
        /// </summary>
        public static event AllUpdateNotification DataLoad;
        public static event AllUpdateNotification DeviceInfoLoad;

        /// <summary>
        /// Raises the event by a direct call. With no subscriber the call on null throws, and the
        /// empty catch swallows that. The catch also swallows any exception a handler throws, and
        /// that exception stops the handlers after it.
        /// </summary>
        public static void DeviceFormDataLoad()
        {
            try
            {
                DeviceInfoLoad();
            }
            catch { }
        }
        /// <summary>
        /// Same pattern as DeviceFormDataLoad, for DataLoad.
        /// </summary>
        public static void ChannelFormDataLoad()
        {
            try
            {
                DataLoad();
            }
            catch { }
        }
        /// <summary>
        /// Resets all channel and settings data; calling it again throws away everything loaded
        /// before.
        /// </summary>
        public void InitData()
        {
            int i, j;
            // A model already set is kept; otherwise the one stored in the application settings is
            // used.
            if (string.IsNullOrEmpty(this.model))
            {
                //读取设置中的Model值
                this.model = VALDANO.Properties.Settings.Default.Model;
            }
           
            frequency = new decimal[2, 200];      //2segment *200channel
            subAudio = new string[2, 200];      //存储 CTCSS/DCS
            for (i = 0; i < 2; i++)
            {
                for (j = 0; j < 200; j++)
                {
                    frequency[i, j] = 0;
                    subAudio[i, j] = "OFF";
                }
            }
            scanAdd = new byte[200];
            BCL = new byte[200];
            bandWidth = new byte[200];
            TxPower = new byte[200];
            channelName = new string[200];
            // Defaults for each channel: scanAdd 1, BCL, bandWidth and TxPower 0, and an empty
            // name.
            for (i = 0; i < 200; i++)
            {
                scanAdd[i] = 1;
                BCL[i] = 0;
                bandWidth[i] = 0;
                TxPower[i] = 0;
                channelName[i] = "";
            }
            password = "";
            RWCache = new byte[250][];
            for (i = 0; i < 250; i++)
            {
                RWCache[i] = new byte[69];
            }
            // New models replace the ones from the constructor. InitRadio then writes into these
            // new objects, so it has to come after this step.
            this.analogSetting = new AnalogSetting();
            this.cloudSetting = new CloudSetting();
            this.deviceInfo = new DeviceInfo();
            this.deviceSetting = new DeviceSetting();
            this.featureSetting = new FeatureSetting();
            this.keySetting = new KeySetting();
            this.plateForm = new PlateForm();
            this.telephone = new Telephone();
            this.userDefine = new UserDefine();

            // Clears 48 contact slots on the shared Renvenex.DataLibrary instance, not on this
            // object. That array must have at least 48 entries.
            for (i = 0; i < 48; i++)
            {
                Renvenex.DataLibrary.telephone.TelephoneContacter[i] = "";
                Renvenex.DataLibrary.telephone.TelephoneNumber[i] = "";
            }
            // Must run last, after the models above have been created.
            InitRadio();//Radio 数据结构初始化
        }
        /// <summary>
        /// Sets default values on the current model objects. Fields it doesn't assign keep whatever
        /// the model constructors gave them.
        /// </summary>
        private void InitRadio()
        {
            deviceSetting.GPSUploadTime = 1;
            deviceSetting.TXDisable = 1;
            deviceSetting.TOT = 0;
            featureSetting.RogerBeep = 1;
            deviceSetting.Telephone = 1;
            deviceSetting.KeyTone = 1;
            deviceSetting.BacklitModel = 1;
            deviceSetting.KeyLockMode = 0;
            deviceSetting.TimeZone = 20;
            deviceSetting.Language = 1;
            deviceSetting.SOSMode = 0;
            deviceSetting.AutoReturnWithoutOperate = 3;
            deviceSetting.CallAutoReturn = 2;
            deviceSetting.GPSMenu = 1;
            deviceSetting.MenuEnableLevel = 0;
            deviceSetting.BatterySave = 0;
            featureSetting.SPKLevel = 2;
            featureSetting.MICLevel = 2;
            featureSetting.AudioQuality = 0;
            deviceSetting.ScreenRotate = 0;
            deviceSetting.Brightness = 8;
            featureSetting.VolumeLock = 1;
            featureSetting.VolumeLevel = 3;
            featureSetting.MinVolume = 0;
            featureSetting.MicOffset = 0;
            featureSetting.SPKOffset = 0;
            deviceSetting.LoneWorkerEnable = 0;
            deviceSetting.LoneWorkerResponse = 4;
            deviceSetting.LoneWorkderReminderTime = 9;
            deviceSetting.LoneWorkerResponseOperation = 1;
            featureSetting.BTControl = 0;
            featureSetting.PWRonMode = 0;
            featureSetting.PWRoffMode = 0;
            featureSetting.PTTSetting = 0;
            featureSetting.DualSIM = 0;
            featureSetting.ManDownAlarm = 0;
            featureSetting.WorkingMode = 0;
            featureSetting.RepeaterMode = 0;
            featureSetting.RXPriority = 0;
            featureSetting.TXSelection = 0;
            analogSetting.SquelchLevel = 4;
            analogSetting.BatterySaveMode = 0;
            analogSetting.TOT = 0;
            analogSetting.SetpFrequency = 0;
            analogSetting.TxRoger = 1;
            analogSetting.ScanMode = 0;
            analogSetting.ChannelMode = 0;
            analogSetting.CurrentChannel = 0;
            analogSetting.FrequencyMode = 0;
            cloudSetting.ClundEnable = 0;
            cloudSetting.KeepAliveCycle = 10;
            cloudSetting.ReportInterval = 10;
            cloudSetting.Qos = 2;

        }
        /// <summary>
        /// Sets the link defaults (9600 baud, saveflg true) and creates empty models and keys. The
        /// channel arrays stay null until InitData runs.
        /// </summary>
        public ZalriLinDataLib()
        {
            handData = "5A4E5748";
            oneWayControl = true;
            baud = 9600;
            saveflg = true;
            this.analogSetting = new AnalogSetting();
            this.cloudSetting = new CloudSetting();
            this.deviceInfo = new DeviceInfo();
            this.deviceSetting = new DeviceSetting();
            this.featureSetting = new FeatureSetting();
            this.keySetting = new KeySetting();
            this.plateForm = new PlateForm();
            this.telephone = new Telephone();
            this.userDefine = new UserDefine();
            keys = new List<string>();
        }
    }
}
