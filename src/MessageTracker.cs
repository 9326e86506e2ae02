/*
 * Keeps a numbered message together with its parameter dictionary and a suppression flag, and
 * tells whether a newer parameter set differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class MessageTracker
{
    public uint Number { get; set; }
    public Dictionary<string, object> Parameters { get; set; }
    public bool Suppressed { get; set; }

    public MessageTracker(uint number, Dictionary<string, object> parameters)
    {
        Number = number;
        Parameters = parameters;
        Suppressed = false;
    }

    /// <summary>
    /// Returns true on a different count, a missing key or a value that object.Equals rejects, so
    /// two null values match; a null new set counts as unchanged.
    /// </summary>
    public bool ParametersChanged(Dictionary<string, object> newParameters)
    {
        if (newParameters == null) { return false; }
        if (this.Parameters.Count != newParameters.Count) { return true; }

        foreach (var key in this.Parameters.Keys)
        {
            if (newParameters.ContainsKey(key))
            {
                if (!object.Equals(this.Parameters[key], newParameters[key]))
                { return true; }
            }
            else { return true; }
        }

        return false;
    }
}
