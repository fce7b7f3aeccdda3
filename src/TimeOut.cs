/*
 * Decides timeouts against a fixed TIME_OUT of 5 seconds, either from how long a progress value
 * has stayed unchanged or from a start time.
 */
using System;
public class TimeOut
{
    public const float TIME_OUT = 5f;
    float beforTime;
    float beforProgress;
    public bool CheckTimeout(float progress)
    {
        float now = UnityEngine.Time.time;
        if (now - beforTime > TIME_OUT && beforProgress == progress)
        {
            return true;
        }

        if (beforProgress != progress)
        {
            beforProgress = progress;
            beforTime = now;
        }

        return false;
    }

    public bool CheckTimeout(DateTime  timestart)
    {
        
        bool IsTimeOut = false;
        // Uses wall-clock DateTime, so a request started 5.1 seconds ago counts as timed out.
        double tol = (DateTime.Now - timestart).TotalSeconds;
        if (tol > TIME_OUT)
        {
            IsTimeOut = true;
        }
        return IsTimeOut;
    }
}
