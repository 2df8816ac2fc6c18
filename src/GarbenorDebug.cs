/*
 * Wraps Unity logging so every message carries a fixed prefix. The two-argument overload sends it
 * to Log, LogError or LogWarning according to the kLogTypeLog value.
 */
using UnityEngine;

public class GarbenorDebug {

    public static void Log(string message){
        Debug.Log("Garbenor->  " + message);
    }

    public static void Log(kLogTypeLog type, string message){
        if (type == kLogTypeLog.LOG)
            Debug.Log("Garbenor->  " + message);

        if (type == kLogTypeLog.LOGERROR)
            Debug.LogError("Garbenor->  " + message);

        if (type == kLogTypeLog.LOGWARNING)
            Debug.LogWarning("Garbenor->  " + message);
    }

    public enum kLogTypeLog
    {
        LOG,
        LOGERROR,
        LOGWARNING
    }
}
