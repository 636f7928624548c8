/*
 * Wraps a list of WebTaxUnit items with JSON conversion in both directions. FromString parses text
 * into a TaxUnits object and ToString writes it back, each inside a JaegerMonitor scope that is
 * disposed on exit. A parse error is logged and rethrown, while a write error is logged and turned
 * into an empty string.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace PacketParser.Settings.Accounting
{
    public class TaxUnits
    {
        public const string KeyName = "Acc_TaxUnits";
        public List<WebTaxUnit> UnitList { get; set; }

        public static TaxUnits FromString(string data)
        {
            using var mslog = new JaegerMonitor();
            try
            {
                TaxUnits res = PacketParser.Json.FromJson<TaxUnits>(data);
                return res;

            }
            catch(Exception ex)
            {
                Serilog.Log.Error(ex, "");
                throw;
            }
        }

        public override string ToString()
        {
            using var mslog = new JaegerMonitor();
            try
            {
                return Json.ToStringJson(this, false);
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "");
                return "";
            }
        }

    }

}
