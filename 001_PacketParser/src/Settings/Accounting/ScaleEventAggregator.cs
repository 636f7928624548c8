/*
 * Gives each context string its own event hub, created on first request and kept in a static
 * dictionary. RaiseChanged invokes the Changed event for that context only. A lookup failure is
 * logged and the raise is skipped.
 */
using Serilog;
using System;
using System.Collections.Generic;

namespace PacketParser.Settings.Accounting
{
    public class ScaleEventAggregator
    {
        private static Dictionary<string, ScaleEventAggregator> _instances = new();
        public static ScaleEventAggregator GetInstance(string contextGuid)
        {
            try
            {
                ScaleEventAggregator instance = null;
                _instances.TryGetValue(contextGuid, out instance);
                if (instance != null)
                {
                    return instance;
                }
                else
                {
                    // Removing the key clears an entry whose value is null, so the Add below does
                    // not throw on a duplicate key.
                    _instances.Remove(contextGuid);
                }

                instance = new ();
                _instances.Add(contextGuid, instance);
                return instance;
            }
            catch (Exception e)
            {
                // A null contextGuid makes the dictionary throw. The error is logged and null is
                // returned, which the ?. in RaiseChanged turns into a no-op.
                Log.Error(e, "");
                return null;
            }
        }

        public static void RaiseChanged(string contextGuid, object sender, System.EventArgs e)
        {
            GetInstance(contextGuid)?.RaiseChanged_(sender, e);
        }


        public event EventHandler Changed;
        private void RaiseChanged_(object sender, System.EventArgs e)
        {
            Changed?.Invoke(sender, e);
        }
    }
}
