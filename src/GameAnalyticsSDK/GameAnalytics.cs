/*
 * Enums for progression status, resource flow direction, error severity and gender. Each starts
 * with Undefined, so a default-initialized value of any of them is Undefined.
 */
using UnityEngine;

namespace GameAnalyticsSDK
{
    public enum GAProgressionStatus
    {
        Undefined,
        Start,
        Complete,
        Fail
    }

    public enum GAResourceFlowType
    {
        Undefined,
        Source,
        Sink
    }
    
    public enum GAErrorSeverity
    {
        Undefined,
        Debug,
        Info,
        Warning,
        Error,
        Critical
    }
    
    public enum GAGender
    {
        Undefined,
        male,
        female
    }
}
