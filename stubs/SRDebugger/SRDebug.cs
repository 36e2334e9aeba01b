// Stand-in for SRDebugger: SRDebug.Init, the options panel flag, the settings asset and SROptions' change delegate.
using System;

public delegate void SROptionsPropertyChanged(object sender, string propertyName);

namespace SRDebugger
{
    // The settings asset (Resources/SRDebugger/Settings); it only holds data.
    public class Settings : UnityEngine.ScriptableObject
    {
    }
}

namespace SRDebugger.Services
{
    public interface IDebugService
    {
    }
}

public static class SRDebug
{
    private sealed class DebugService : SRDebugger.Services.IDebugService
    {
    }

    private static SRDebugger.Services.IDebugService s_instance;

    public static bool IsInitialized { get { return s_instance != null; } }

    public static void Init()
    {
        if (s_instance == null)
        {
            s_instance = new DebugService();
        }
    }
}
