/*
 * Holds nineteen byte-valued feature options in a mutable object, each stored in a private field
 * and exposed through a property that returns or replaces it with no checks, conversion or side
 * effects. The properties do not depend on one another, so they can be set in any order, and a new
 * instance starts with all of them at 0.
 */
namespace VALDANO.Model;

public class FeatureSetting
{
    /// <summary>
    /// Backing field of RogerBeep; every field in this class is an unsigned byte in the range
    /// 0..255.
    /// </summary>
    private byte rogerBeep;

    private byte audioQuality;

    private byte spkLevel;

    private byte micLevel;

    private byte volumeLock;

    private byte volumeLevel;

    private byte minVolume;

    private byte micOffset;

    private byte spkOffset;

    private byte pwrOnMode;

    private byte pwrOffMode;

    private byte btControl;

    private byte pttSetting;

    private byte dualSim;

    private byte manDownAlarm;

    private byte workingMode;

    private byte repeaterMode;

    private byte rxPriority;

    private byte txSelection;

    /// <summary>
    /// Each property here passes the value straight through: the getter returns the field and the
    /// setter overwrites it without raising any change notification.
    /// </summary>
    public byte RogerBeep
    {
        get
        {
            return rogerBeep;
        }
        set
        {
            rogerBeep = value;
        }
    }

    public byte AudioQuality
    {
        get
        {
            return audioQuality;
        }
        set
        {
            audioQuality = value;
        }
    }

    public byte SPKLevel
    {
        get
        {
            return spkLevel;
        }
        set
        {
            spkLevel = value;
        }
    }

    public byte MICLevel
    {
        get
        {
            return micLevel;
        }
        set
        {
            micLevel = value;
        }
    }

    public byte VolumeLock
    {
        get
        {
            return volumeLock;
        }
        set
        {
            volumeLock = value;
        }
    }

    public byte VolumeLevel
    {
        get
        {
            return volumeLevel;
        }
        set
        {
            volumeLevel = value;
        }
    }

    /// <summary>
    /// No relation to VolumeLevel is enforced; for example, MinVolume 10 with VolumeLevel 5 is
    /// stored exactly as given.
    /// </summary>
    public byte MinVolume
    {
        get
        {
            return minVolume;
        }
        set
        {
            minVolume = value;
        }
    }

    /// <summary>
    /// Unsigned like every field here, so a value such as -3 can only arrive through a cast, and in
    /// an unchecked context (byte)-3 stores 253.
    /// </summary>
    public byte MicOffset
    {
        get
        {
            return micOffset;
        }
        set
        {
            micOffset = value;
        }
    }

    public byte SPKOffset
    {
        get
        {
            return spkOffset;
        }
        set
        {
            spkOffset = value;
        }
    }

    /// <summary>
    /// Independent of PWRoffMode; neither setter reads or changes the other.
    /// </summary>
    public byte PWRonMode
    {
        get
        {
            return pwrOnMode;
        }
        set
        {
            pwrOnMode = value;
        }
    }

    public byte PWRoffMode
    {
        get
        {
            return pwrOffMode;
        }
        set
        {
            pwrOffMode = value;
        }
    }

    public byte BTControl
    {
        get
        {
            return btControl;
        }
        set
        {
            btControl = value;
        }
    }

    public byte PTTSetting
    {
        get
        {
            return pttSetting;
        }
        set
        {
            pttSetting = value;
        }
    }

    public byte DualSIM
    {
        get
        {
            return dualSim;
        }
        set
        {
            dualSim = value;
        }
    }

    public byte ManDownAlarm
    {
        get
        {
            return manDownAlarm;
        }
        set
        {
            manDownAlarm = value;
        }
    }

    public byte WorkingMode
    {
        get
        {
            return workingMode;
        }
        set
        {
            workingMode = value;
        }
    }

    public byte RepeaterMode
    {
        get
        {
            return repeaterMode;
        }
        set
        {
            repeaterMode = value;
        }
    }

    public byte RXPriority
    {
        get
        {
            return rxPriority;
        }
        set
        {
            rxPriority = value;
        }
    }

    public byte TXSelection
    {
        get
        {
            return txSelection;
        }
        set
        {
            txSelection = value;
        }
    }

    /// <summary>
    /// Sets every field to 0, which matches the default value the runtime gives byte fields, so a
    /// fresh instance reads 0 for all options until they are assigned.
    /// </summary>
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
