using System;
using UnityEngine;

public static class EquivalentDevice
{
    /// <summary>
    /// Members run from weakest to strongest device, and the comparison helpers depend on that
    /// order, so a new tier must go in its performance position before NUM_DEVICES.
    /// </summary>
    public enum DEVICE
    {
        IPHONE2G,
        IPHONE3G,
        IPHONE3GS,
        IPHONE4,
        IPHONE4S,
        IPHONE5,
        IPHONE5S,
        IPHONE6,
        IPHONE6S,
        NUM_DEVICES,
        /// <summary>
        /// NUM_DEVICES (alias INVALID_DEVICE) also means "not yet determined" throughout this
        /// class.
        /// </summary>
        INVALID_DEVICE = NUM_DEVICES
    }

    public enum DEVICE_ASPECT
    {
        IPHONE,
        IPHONE_WIDE,
        IPAD,
        NUM_ASPECTS
    }

    public delegate DEVICE GetSavedDevice(DEVICE defaultDevice);
    public delegate void SetSavedDevice(DEVICE device);

    /// <summary>
    /// Starts unresolved so that the first read of Device runs detection.
    /// </summary>
    private static DEVICE s_device = DEVICE.NUM_DEVICES;
    private static GetSavedDevice m_getSavedDevice = null;
    private static SetSavedDevice m_setSavedDevice = null;

    private static PopcornCircularBuffer<float> s_frameTimes = new PopcornCircularBuffer<float>(128, PopcornCircularBuffer<float>.TYPE.FIFO);

    public static DEVICE Device
    {
        get
        {
            // Detection is cached only once it yields a real tier; while it returns NUM_DEVICES,
            // every read of Device runs the model lookups and saved-device query again.
            if (s_device == DEVICE.NUM_DEVICES)
            {
                s_device = DetermineDevice();
            }
            return s_device;
        }
    }

    //We compare the numbers here and this means I need to worry about the mapping of the enum.
    public static bool DeviceIsAtLeastAsGoodAs(DEVICE comparisionDevice)
    {
        // An unresolved device (NUM_DEVICES) sorts above every tier, so it counts as at least as
        // good as anything until it is resolved.
        return Device >= comparisionDevice;
    }

    //We compare the numbers here and this means I need to worry about the mapping of the enum.
    public static bool DeviceIsWorseThan(DEVICE comparisionDevice)
    {
        return Device < comparisionDevice;
    }


    //We compare the numbers here and this means I need to worry about the mapping of the enum.
    public static bool DeviceIsEquivalentOrWorseThan(DEVICE comparisionDevice)
    {
        return Device <= comparisionDevice;
    }

    //Set getter/setter to save and load this between session.
    public static void SetSavedDeviceFunctions(GetSavedDevice getSaved, SetSavedDevice setSaved)
    {
        m_getSavedDevice = getSaved;
        m_setSavedDevice = setSaved;
    }

    public static void Update(float deltaTime)
    {
        // Frame times are gathered only while neither the model code nor a saved result gave a
        // tier.
        if (Device == DEVICE.NUM_DEVICES)
        {
            s_frameTimes.Add(deltaTime);
            // Waits for 128 samples so that one slow frame cannot decide the tier; once a tier is
            // set, the check above stops further sampling.
            if (s_frameTimes.Full)
            {
                DetermineDeviceFromFrameTimes();
            }
        }
    }

    static void DetermineDeviceFromFrameTimes()
    {
        float averageTime = 0.0f;
        foreach (float time in s_frameTimes)
        {
            averageTime += time;
        }
        averageTime /= s_frameTimes.Count;

        // A buffer averaging 0.025 s per frame gives 40 fps; with a target of 60 that is 0.667
        // relative, which picks IPHONE5S.
        float averageFramerate = 1.0f / averageTime;

        float relativeFramerate = averageFramerate / Application.targetFrameRate;

        // Measurement can only produce IPHONE5, IPHONE5S or IPHONE6. Below 0.58 is under about 35
        // fps at a 60 fps target, and below 0.86 is under about 52 fps.
        if (relativeFramerate < 0.58f)
        {
            s_device = DEVICE.IPHONE5;
        }
        else if (relativeFramerate < 0.86f)
        {
            s_device = DEVICE.IPHONE5S;
        }
        else
        {
            s_device = DEVICE.IPHONE6;
        }
        Debug.Log("Detected framerate = " + averageFramerate + " target framerate = " + Application.targetFrameRate);

        //Save the device config we just found.
        if(m_setSavedDevice != null)
        {
            // Only a measured result is stored; tiers from the model lists are recomputed each
            // session.
            m_setSavedDevice(s_device);
        }
    }

    static DEVICE DetermineDevice()
    {
        // The lists are tried as iPhone, iPad, then iPod. Each returns NUM_DEVICES only when its
        // family name is absent from the model string.
        DEVICE result = DetermineDeviceFromIPhoneList();

        if (result == DEVICE.NUM_DEVICES)
        {
            result = DetermineDeviceFromIPadList();
        }

        if (result == DEVICE.NUM_DEVICES)
        {
            result = DetermineDeviceFromIPodList();
        }

        //Since we cant access the device config we are trying to save/load here we query the provided function.
        if(result == DEVICE.NUM_DEVICES && m_getSavedDevice != null)
        {
            // NUM_DEVICES is passed as the default so that a missing saved value leaves the device
            // unresolved and frame-time measurement takes over.
            result = m_getSavedDevice(DEVICE.NUM_DEVICES);
        }

        return result;
    }

    static DEVICE DetermineDeviceFromIPhoneList()
    {
        DEVICE result = DEVICE.NUM_DEVICES;

        // The family check lets an unrecognised model of this family fall to the top-tier default,
        // while other devices return NUM_DEVICES.
        if (SystemInfo.deviceModel.Contains("iPhone"))
        {
            
            switch (SystemInfo.deviceModel)
            {
                case "iPhone1,1": result = DEVICE.IPHONE2G;     break;  //iPhone 2G
                case "iPhone1,2": result = DEVICE.IPHONE3G;     break;  //iPhone 3G
                case "iPhone2,1": result = DEVICE.IPHONE3GS;    break;  //iPhone 3GS
                case "iPhone3,1":                                       //iPhone 4
                case "iPhone3,2":                                       //iPhone 4
                case "iPhone3,3": result = DEVICE.IPHONE4;      break;  //iPhone 4
                case "iPhone4,1": result = DEVICE.IPHONE4S;     break;  //iPhone 4s
                case "iPhone5,1":                                       //iPhone 5
                case "iPhone5,2":                                       //iPhone 5
                case "iPhone5,3":                                       //iPhone 5c
                case "iPhone5,4": result = DEVICE.IPHONE5;      break;  //iPhone 5c
                case "iPhone6,1":                                       //iPhone 5s
                case "iPhone6,2": result = DEVICE.IPHONE5S;     break;  //iPhone 5s
                case "iPhone7,1": result = DEVICE.IPHONE6;      break;  //iPhone 6 Plus
                case "iPhone7,2": result = DEVICE.IPHONE6;      break;  //iPhone 6
                case "iPhone8,1":                                       //iPhone 6s
                case "iPhone8,2":                                       //iPhone 6s Plus
                case "iPhone8,4": result = DEVICE.IPHONE6S;     break;  //iPhone 6s se
                default:                                                //default assume max potential
                    result = DEVICE.IPHONE6S; break;
            }
        }
        return result;
    }

    static DEVICE DetermineDeviceFromIPadList()
    {
        DEVICE result = DEVICE.NUM_DEVICES;

        if (SystemInfo.deviceModel.Contains("iPad"))
        {
            switch (SystemInfo.deviceModel)
            {
                case "iPad1,1": result = DEVICE.IPHONE2G; break; //iPad 1
                case "iPad2,1":                                 //iPad 2 (WiFi)
                case "iPad2,2":                                 //iPad 2(GSM)
                case "iPad2,3":                                 //iPad 2(CDMA)
                case "iPad2,4":                                 //iPad 2(WiFi)
                case "iPad2,5":                                 //iPad Mini 1 st Generation (WiFi)
                case "iPad2,6":                                 //iPad Mini 1 st Generation (GSM)
                case "iPad2,7": result = DEVICE.IPHONE4; break; //iPad Mini 1 st Generation (GSM+CDMA)
                case "iPad3,1":                                 //iPad 3 (WiFi)
                case "iPad3,2":                                 //iPad 3(GSM+CDMA)
                case "iPad3,3": result = DEVICE.IPHONE4S; break;//iPad 3(GSM)
                case "iPad3,4":                                 //iPad 4 (WiFi)
                case "iPad3,5":                                 //iPad 4(GSM)
                case "iPad3,6": result = DEVICE.IPHONE5; break; //iPad 4(GSM+CDMA)
                case "iPad4,1":                                 //iPad Air (WiFi)
                case "iPad4,2":                                 //iPad Air (GSM)
                case "iPad4,3":                                 //iPad Air (GSM+CDMA)
                case "iPad4,4":                                 //iPad Mini 2(WiFi)
                case "iPad4,5":                                 //iPad Mini 2(GSM)
                case "iPad4,6":                                 //iPad Mini 2(GSM+CDMA)
                case "iPad4,7":                                 //iPad Mini 3(WiFi)
                case "iPad4,8":                                 //iPad Mini 3(GSM)
                case "iPad4,9": result = DEVICE.IPHONE5S; break;//iPad Mini 3(GSM+CDMA)
                case "iPad5,1":                                 //iPad Mini 4(WiFi)
                case "iPad5,2":                                 //iPad Mini 4(Cellular)
                case "iPad5,3":                                 //iPad Air 2(WiFi)
                case "iPad5,4": result = DEVICE.IPHONE6; break; //iPad Air 2(Cellular)
                case "iPad6,3":                                 //iPad Pro (9.7-inch)(WiFi)
                case "iPad6,4":                                 //iPad Pro (9.7-inch)(Cellular)
                case "iPad6,7":                                 //iPad Pro (12.9/13-inch)(WiFi)
                case "iPad6,8": result = DEVICE.IPHONE6S; break;//iPad Pro (12.9/13-inch)(Cellular)
                default://default assume max potential
                    result = DEVICE.IPHONE6S; break;
            }
        }
        return result;
    }

    /// <summary>
    /// Unknown iPods default to IPHONE6 rather than IPHONE6S, unlike the iPhone and iPad lists.
    /// </summary>
    static DEVICE DetermineDeviceFromIPodList()
    {
        DEVICE result = DEVICE.NUM_DEVICES;

        if (SystemInfo.deviceModel.Contains("iPod"))
        {
            switch (SystemInfo.deviceModel)
            {
                case "iPod1,1": result = DEVICE.IPHONE2G; break;    //iPod Touch 1G
                case "iPod2,1": result = DEVICE.IPHONE3G; break;     //iPod Touch 2G
                case "iPod3,1": result = DEVICE.IPHONE3GS; break;     //iPod Touch 3G
                case "iPod4,1": result = DEVICE.IPHONE4; break;     //iPod Touch 4G
                case "iPod5,1": result = DEVICE.IPHONE4S; break;     //iPod Touch 5G
                case "iPod7,1": result = DEVICE.IPHONE6; break;     //iPod Touch 6G
                default://default assume max potential
                    result = DEVICE.IPHONE6; break;
            }
        }
        return result;
    }

    static DEVICE DetermineDeviceFromSystemStats()
    {
        DEVICE result = DEVICE.IPHONE4;

        int memory = SystemInfo.systemMemorySize;

        if (memory > 2 * 1024)
        {
            result = DEVICE.IPHONE6S;
        }
        else if (memory > 1.5f * 1024)
        {
            result = DEVICE.IPHONE6;
        }
        else if (memory > 1 * 1024)
        {
            result = DEVICE.IPHONE5S;
        }
        else
        {
            result = DEVICE.IPHONE4;
        }

        return result;
    }

    //Determine whether device is iPad or iPhone Aspect as well
    private const float IPAD_ASPECT = 4.0f/ 3.0f;//Aspect = Width/Height 
    private const float IPHONE_ASPECT = 3.0f / 2.0f;
    private const float IPHONE_WIDE_ASPECT = 16.0f / 9.0f;

    public static DEVICE_ASPECT DetermineDeviceAspect()
    {
        // The cut-offs are midpoints between the reference shapes: 1.4167 between 4:3 and 3:2, and
        // 1.639 between 3:2 and 16:9. For example, 1024x768 (1.333) gives IPAD, 960x640 (1.5)
        // gives IPHONE and 1136x640 (1.775) gives IPHONE_WIDE. Width is divided by height, so any
        // portrait screen comes out below 1 and reads as IPAD.
        float aspect = (float)Screen.width / (float)Screen.height;

        //First compare against the IPAD aspect

        if (aspect < (IPAD_ASPECT + IPHONE_ASPECT)*.5f)
        {
            return DEVICE_ASPECT.IPAD;
        }
        if (aspect < (IPHONE_ASPECT + IPHONE_WIDE_ASPECT)*.5f)
        {
            return DEVICE_ASPECT.IPHONE;
        }
        return DEVICE_ASPECT.IPHONE_WIDE;
    }

    public static bool DeviceHasIPadAspect()
    {
        return DetermineDeviceAspect() == DEVICE_ASPECT.IPAD;
    }
}
