// Stand-in for UnityEngine.Apple.ReplayKit: a device that has ReplayKit; the recording state is kept in memory and each
// start, stop and preview is logged; no screen is recorded.
namespace UnityEngine.Apple.ReplayKit
{
    public static class ReplayKit
    {
        // Whether the platform offers recording, as a device with ReplayKit does; a test may turn it off.
        public static bool APIAvailable { get; set; } = true;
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
            Debug.Log("ReplayKit: recording started");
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
            Debug.Log("ReplayKit: recording stopped");
            return true;
        }

        public static bool Preview()
        {
            Debug.Log(recordingAvailable ? "ReplayKit: preview of the recording shown" : "ReplayKit: no recording to preview");
            return recordingAvailable;
        }
    }
}
