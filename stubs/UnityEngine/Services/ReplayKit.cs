// Stand-in for UnityEngine.Apple.ReplayKit: the recording state is kept in memory; no screen is recorded.
namespace UnityEngine.Apple.ReplayKit
{
    public static class ReplayKit
    {
        // Whether the platform offers recording; a test may turn it on.
        public static bool APIAvailable { get; set; }
        public static bool isRecording { get; private set; }
        public static bool recordingAvailable { get; private set; }
        public static string lastError { get; private set; } = "";

        public static bool StartRecording(bool enableMicrophone = false, bool enableCamera = false)
        {
            if (!APIAvailable)
            {
                lastError = "ReplayKit is not available";
                return false;
            }
            isRecording = true;
            recordingAvailable = false;
            return true;
        }

        public static bool StopRecording()
        {
            if (!isRecording)
            {
                lastError = "Not recording";
                return false;
            }
            isRecording = false;
            recordingAvailable = true;
            return true;
        }

        public static bool Preview()
        {
            return recordingAvailable;
        }
    }
}
