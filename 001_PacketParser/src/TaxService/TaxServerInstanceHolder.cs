/*
 * Keeps at most one ITaxClientService per client id in a static dictionary. SetInstance registers
 * an instance only when the id is new and subscribes to its OnDisposed event. When that instance
 * reports disposal, Ret_OnDisposed finds its key by reference and removes the entry. GetInstance
 * returns the registered instance, or null if none is registered. Exceptions are logged and
 * swallowed, and the class also holds a settable static factory.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.TaxService
{
    public class TaxServerInstanceHolder
    {
        private static Dictionary<string, ITaxClientService> _instances = new Dictionary<string, ITaxClientService>();

        public static ITaxClientService GetInstance(string clientId)
        {
            ITaxClientService ret = null;

            try
            {
                // A null clientId makes TryGetValue throw; the exception is logged and null is
                // returned.
                _instances.TryGetValue(clientId, out ret);
            }
            catch (Exception exc)
            {
                Log.Error(exc, "");
            }

            return ret;
        }

        private static void Ret_OnDisposed(object sender, System.EventArgs e)
        {
            try
            {
                string cId = _instances?.FirstOrDefault(x => x.Value == sender).Key;

                _instances.Remove(cId);
            }
            catch (Exception exc)
            {
                Log.Error(exc, "");
            }
        }

        public static void SetInstance(string clientId, ITaxClientService instance)
        {
            try
            {
                ITaxClientService temp = null;

                // A second registration for an existing id is ignored, and the new instance is
                // never subscribed.
                if (_instances.TryGetValue(clientId, out temp))
                    return;

                instance.OnDisposed += Ret_OnDisposed;

                _instances.Add(clientId, instance);
            }
            catch (Exception exc)
            {
                Log.Error(exc, "");
            }
        }
    }

    public class TaxServiceFactory
    {
        public static ITaxServerFactory Factory { get; set; }
    }
}
