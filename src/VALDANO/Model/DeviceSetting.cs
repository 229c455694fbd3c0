using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace VALDANO.Model;

/// <summary>
/// Plain holder for the handset's own settings. Every value is a single byte with no range check,
/// so any 0 to 255 value is accepted and whatever limits apply must be enforced by the code that
/// fills or reads it.
/// </summary>
public class DeviceSetting
{
    /// <summary>
    /// The backing fields are hidden from the debugger, so inspect the public properties instead
    /// when stepping through.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte tot;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte txDisable;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte backlitModel;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte brightness;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte screenRotate;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte keyLockMode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte keyTone;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte timeZone;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte language;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte gpsUploadTime;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte batterySave;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte sosMode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte telephone;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte recordControl;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte callAutoReturn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte autoReturnWithoutOperate;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte menuEnableLevel;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte loneWorkerEnable;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte loneWorkerResponse;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte loneWorkerReminderTime;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte loneWorkerResponseOperation;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte gpsMenu;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte netWorkMode;

    /// <summary>
    /// Like every property here, the getter and setter are marked NoInlining, which keeps each
    /// accessor a real call. The setter stores the value as given.
    /// </summary>
    public byte TOT
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return tot;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            tot = value;
        }
    }

    /// <summary>
    /// The setter stores any byte. Whether nonzero means disabled is decided by the code that uses
    /// it, not here.
    /// </summary>
    public byte TXDisable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return txDisable;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            txDisable = value;
        }
    }

    public byte BacklitModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return backlitModel;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            backlitModel = value;
        }
    }

    public byte Brightness
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return brightness;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            brightness = value;
        }
    }

    public byte ScreenRotate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return screenRotate;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            screenRotate = value;
        }
    }

    public byte KeyLockMode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return keyLockMode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            keyLockMode = value;
        }
    }

    public byte KeyTone
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return keyTone;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            keyTone = value;
        }
    }

    /// <summary>
    /// A byte cannot hold a negative number, so any signed offset is encoded by the caller rather
    /// than stored directly.
    /// </summary>
    public byte TimeZone
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return timeZone;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            timeZone = value;
        }
    }

    public byte Language
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return language;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            language = value;
        }
    }

    /// <summary>
    /// The unit of this interval is not fixed by this class. Zero is just the starting value, not a
    /// marker for being off.
    /// </summary>
    public byte GPSUploadTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return gpsUploadTime;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            gpsUploadTime = value;
        }
    }

    public byte BatterySave
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return batterySave;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            batterySave = value;
        }
    }

    public byte SOSMode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return sosMode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            sosMode = value;
        }
    }

    public byte Telephone
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return telephone;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            telephone = value;
        }
    }

    public byte RecordControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return recordControl;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            recordControl = value;
        }
    }

    public byte CallAutoReturn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return callAutoReturn;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            callAutoReturn = value;
        }
    }

    public byte AutoReturnWithoutOperate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return autoReturnWithoutOperate;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            autoReturnWithoutOperate = value;
        }
    }

    public byte MenuEnableLevel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return menuEnableLevel;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            menuEnableLevel = value;
        }
    }

    /// <summary>
    /// The four lone-worker values are independent. Setting this one does not change or clear the
    /// other three.
    /// </summary>
    public byte LoneWorkerEnable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return loneWorkerEnable;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            loneWorkerEnable = value;
        }
    }

    public byte LoneWorkerResponse
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return loneWorkerResponse;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            loneWorkerResponse = value;
        }
    }

    /// <summary>
    /// The property name is spelled differently from its backing field. Code that binds or
    /// serialises by property name must use this spelling.
    /// </summary>
    public byte LoneWorkderReminderTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return loneWorkerReminderTime;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            loneWorkerReminderTime = value;
        }
    }

    public byte LoneWorkerResponseOperation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return loneWorkerResponseOperation;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            loneWorkerResponseOperation = value;
        }
    }

    public byte GPSMenu
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return gpsMenu;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            gpsMenu = value;
        }
    }

    public byte NetWorkMode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return netWorkMode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            netWorkMode = value;
        }
    }

    /// <summary>
    /// Every field is set to zero explicitly. This matches the default a new byte field already
    /// has, so a new instance always starts with all values at zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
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
