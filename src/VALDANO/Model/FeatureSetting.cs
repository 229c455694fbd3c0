using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace VALDANO.Model;

/// <summary>
/// Holds the audio and feature settings, kept apart from DeviceSetting. Each value is one unchecked
/// byte, so 0 to 255 is stored as given.
/// </summary>
public class FeatureSetting
{
    /// <summary>
    /// The fields are hidden from the debugger, so read values through the properties.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte rogerBeep;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte audioQuality;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte spkLevel;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte micLevel;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte volumeLock;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte volumeLevel;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte minVolume;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte micOffset;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte spkOffset;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte pwrOnMode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte pwrOffMode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte btControl;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte pttSetting;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte dualSim;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte manDownAlarm;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte workingMode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte repeaterMode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte rxPriority;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte txSelection;

    public byte RogerBeep
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return rogerBeep;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            rogerBeep = value;
        }
    }

    public byte AudioQuality
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return audioQuality;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            audioQuality = value;
        }
    }

    public byte SPKLevel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return spkLevel;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            spkLevel = value;
        }
    }

    public byte MICLevel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return micLevel;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            micLevel = value;
        }
    }

    public byte VolumeLock
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return volumeLock;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            volumeLock = value;
        }
    }

    /// <summary>
    /// Nothing here keeps this at or above MinVolume. Any ordering between the two must be kept by
    /// the caller.
    /// </summary>
    public byte VolumeLevel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return volumeLevel;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            volumeLevel = value;
        }
    }

    /// <summary>
    /// This is stored apart from VolumeLevel and is not compared with it on set.
    /// </summary>
    public byte MinVolume
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return minVolume;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            minVolume = value;
        }
    }

    /// <summary>
    /// The offset is an unsigned byte, so a negative adjustment has to be encoded by whoever writes
    /// it.
    /// </summary>
    public byte MicOffset
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return micOffset;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            micOffset = value;
        }
    }

    /// <summary>
    /// SPKOffset and SPKLevel are stored separately and never combined in this class.
    /// </summary>
    public byte SPKOffset
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return spkOffset;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            spkOffset = value;
        }
    }

    /// <summary>
    /// The power-on and power-off modes are two independent bytes. Setting one does not affect the
    /// other.
    /// </summary>
    public byte PWRonMode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return pwrOnMode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            pwrOnMode = value;
        }
    }

    public byte PWRoffMode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return pwrOffMode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            pwrOffMode = value;
        }
    }

    public byte BTControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return btControl;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            btControl = value;
        }
    }

    public byte PTTSetting
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return pttSetting;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            pttSetting = value;
        }
    }

    /// <summary>
    /// A byte is stored here instead of a bool, so values beyond 0 and 1 pass through unchanged.
    /// </summary>
    public byte DualSIM
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return dualSim;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            dualSim = value;
        }
    }

    public byte ManDownAlarm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return manDownAlarm;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            manDownAlarm = value;
        }
    }

    public byte WorkingMode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return workingMode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            workingMode = value;
        }
    }

    /// <summary>
    /// The shown code does not link RepeaterMode, RXPriority and TXSelection. Each one is set on
    /// its own.
    /// </summary>
    public byte RepeaterMode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return repeaterMode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            repeaterMode = value;
        }
    }

    public byte RXPriority
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return rxPriority;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            rxPriority = value;
        }
    }

    public byte TXSelection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return txSelection;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            txSelection = value;
        }
    }

    /// <summary>
    /// Every field is set to zero explicitly, which equals the byte default, so a new instance
    /// always starts with all values at zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public FeatureSetting()
    {
        rogerBeep = 0;
        audioQuality = 0;
        spkLevel = 0;
        micLevel = 0;
        volumeLock = 0;
        volumeLevel = 0;
        minVolume = 0;
        micOffset = 0;
        spkOffset = 0;
        pwrOnMode = 0;
        pwrOffMode = 0;
        btControl = 0;
        pttSetting = 0;
        dualSim = 0;
        manDownAlarm = 0;
        workingMode = 0;
        repeaterMode = 0;
        rxPriority = 0;
        txSelection = 0;
    }
}
