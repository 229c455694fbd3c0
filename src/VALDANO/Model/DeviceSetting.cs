/*
 * Holds twenty-three byte-valued device options in a mutable object, with one private field per
 * option and a public property that reads or overwrites that field directly. Nothing is validated,
 * derived or shared between properties, so any value from 0 to 255 round-trips unchanged and the
 * order of assignments does not matter. A new instance starts with every option at 0.
 */
namespace VALDANO.Model;

public class DeviceSetting
{
    /// <summary>
    /// Backing field of TOT; like every field here it is a single unsigned byte, so it can never
    /// hold a negative number or anything above 255.
    /// </summary>
    private byte tot;

    private byte txDisable;

    private byte backlitModel;

    private byte brightness;

    private byte screenRotate;

    private byte keyLockMode;

    private byte keyTone;

    private byte timeZone;

    private byte language;

    private byte gpsUploadTime;

    private byte batterySave;

    private byte sosMode;

    private byte telephone;

    private byte recordControl;

    private byte callAutoReturn;

    private byte autoReturnWithoutOperate;

    private byte menuEnableLevel;

    private byte loneWorkerEnable;

    private byte loneWorkerResponse;

    private byte loneWorkerReminderTime;

    private byte loneWorkerResponseOperation;

    private byte gpsMenu;

    private byte netWorkMode;

    /// <summary>
    /// The setter stores the value as given.
    /// </summary>
    public byte TOT
    {
        get
        {
            return tot;
        }
        set
        {
            tot = value;
        }
    }

    /// <summary>
    /// Nothing limits this to 0 and 1; any byte, such as 2, is stored and later returned unchanged.
    /// </summary>
    public byte TXDisable
    {
        get
        {
            return txDisable;
        }
        set
        {
            txDisable = value;
        }
    }

    public byte BacklitModel
    {
        get
        {
            return backlitModel;
        }
        set
        {
            backlitModel = value;
        }
    }

    public byte Brightness
    {
        get
        {
            return brightness;
        }
        set
        {
            brightness = value;
        }
    }

    public byte ScreenRotate
    {
        get
        {
            return screenRotate;
        }
        set
        {
            screenRotate = value;
        }
    }

    public byte KeyLockMode
    {
        get
        {
            return keyLockMode;
        }
        set
        {
            keyLockMode = value;
        }
    }

    public byte KeyTone
    {
        get
        {
            return keyTone;
        }
        set
        {
            keyTone = value;
        }
    }

    /// <summary>
    /// A byte carries no sign, so this property cannot hold a negative value by itself; a negative
    /// int needs an explicit cast, and in an unchecked context (byte)-1 stores 255.
    /// </summary>
    public byte TimeZone
    {
        get
        {
            return timeZone;
        }
        set
        {
            timeZone = value;
        }
    }

    public byte Language
    {
        get
        {
            return language;
        }
        set
        {
            language = value;
        }
    }

    /// <summary>
    /// Limited to 0..255 like the other options; an int such as 300 needs an explicit cast, and in
    /// an unchecked context (byte)300 stores 44 instead of raising an error.
    /// </summary>
    public byte GPSUploadTime
    {
        get
        {
            return gpsUploadTime;
        }
        set
        {
            gpsUploadTime = value;
        }
    }

    public byte BatterySave
    {
        get
        {
            return batterySave;
        }
        set
        {
            batterySave = value;
        }
    }

    public byte SOSMode
    {
        get
        {
            return sosMode;
        }
        set
        {
            sosMode = value;
        }
    }

    public byte Telephone
    {
        get
        {
            return telephone;
        }
        set
        {
            telephone = value;
        }
    }

    public byte RecordControl
    {
        get
        {
            return recordControl;
        }
        set
        {
            recordControl = value;
        }
    }

    public byte CallAutoReturn
    {
        get
        {
            return callAutoReturn;
        }
        set
        {
            callAutoReturn = value;
        }
    }

    public byte AutoReturnWithoutOperate
    {
        get
        {
            return autoReturnWithoutOperate;
        }
        set
        {
            autoReturnWithoutOperate = value;
        }
    }

    public byte MenuEnableLevel
    {
        get
        {
            return menuEnableLevel;
        }
        set
        {
            menuEnableLevel = value;
        }
    }

    public byte LoneWorkerEnable
    {
        get
        {
            return loneWorkerEnable;
        }
        set
        {
            loneWorkerEnable = value;
        }
    }

    public byte LoneWorkerResponse
    {
        get
        {
            return loneWorkerResponse;
        }
        set
        {
            loneWorkerResponse = value;
        }
    }

    /// <summary>
    /// The property name is spelled differently from its backing field loneWorkerReminderTime, so a
    /// text search for one will not find the other, though both refer to the same stored byte.
    /// </summary>
    public byte LoneWorkderReminderTime
    {
        get
        {
            return loneWorkerReminderTime;
        }
        set
        {
            loneWorkerReminderTime = value;
        }
    }

    public byte LoneWorkerResponseOperation
    {
        get
        {
            return loneWorkerResponseOperation;
        }
        set
        {
            loneWorkerResponseOperation = value;
        }
    }

    public byte GPSMenu
    {
        get
        {
            return gpsMenu;
        }
        set
        {
            gpsMenu = value;
        }
    }

    /// <summary>
    /// Like every option in this class, it is independent of the rest, so adding an option takes a
    /// new field, a new property and a new assignment in the constructor.
    /// </summary>
    public byte NetWorkMode
    {
        get
        {
            return netWorkMode;
        }
        set
        {
            netWorkMode = value;
        }
    }

    /// <summary>
    /// Sets every field to 0, the same value the runtime already gives byte fields, so all options
    /// read 0 until a caller assigns them; a different starting value for an option would be
    /// assigned here.
    /// </summary>
    public DeviceSetting()
    {
        tot = 0;
        txDisable = 0;
        backlitModel = 0;
        brightness = 0;
        screenRotate = 0;
        keyLockMode = 0;
        keyTone = 0;
        timeZone = 0;
        language = 0;
        gpsUploadTime = 0;
        batterySave = 0;
        sosMode = 0;
        telephone = 0;
        recordControl = 0;
        callAutoReturn = 0;
        autoReturnWithoutOperate = 0;
        menuEnableLevel = 0;
        loneWorkerEnable = 0;
        loneWorkerResponse = 0;
        loneWorkerReminderTime = 0;
        loneWorkerResponseOperation = 0;
        gpsMenu = 0;
        netWorkMode = 0;
    }
}
