/*
 * Holds eight title strings for a product group's technical-info fields and parses them from JSON.
 * FromString returns the parsed object when the Json helper yields one. Otherwise it builds a
 * fresh instance whose titles are copied from systemSettings.Products. Any exception is logged and
 * rethrown inside a JaegerMonitor scope.
 */
using System;
using Newtonsoft.Json;
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    public class PrdGroupTechnicalInformations: Serializable<PrdGroupTechnicalInformations>
    {

        public static PrdGroupTechnicalInformations FromString(string data, AccGlobalSettings systemSettings = null)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var technicalInfo = Json.FromJson<PrdGroupTechnicalInformations>(data);
                    // A non-null result is returned as parsed, even if some of its titles are
                    // empty.
                    if (technicalInfo != null)
                    {
                        return technicalInfo;
                    }

                    // With systemSettings null, the ?. operator makes each title null, replacing
                    // the "" initializers. A non-null systemSettings whose Products is null throws
                    // instead, and the catch logs and rethrows that exception.
                    technicalInfo = new PrdGroupTechnicalInformations();
                    technicalInfo.TechnicalInfo1Title = systemSettings?.Products.TechnicalInfo1Name;
                    technicalInfo.TechnicalInfo2Title = systemSettings?.Products.TechnicalInfo2Name;
                    technicalInfo.TechnicalInfo3Title = systemSettings?.Products.TechnicalInfo3Name;
                    technicalInfo.TechnicalInfo4Title = systemSettings?.Products.TechnicalInfo4Name;
                    technicalInfo.TechnicalInfo5Title = systemSettings?.Products.TechnicalInfo5Name;
                    technicalInfo.TechnicalInfo6Title = systemSettings?.Products.TechnicalInfo6Name;
                    technicalInfo.TechnicalInfo7Title = systemSettings?.Products.TechnicalInfo7Name;
                    technicalInfo.TechnicalInfo8Title = systemSettings?.Products.TechnicalInfo8Name;
                    return technicalInfo;
                }
                catch (Exception ex) { ex.StartErrorLog(); throw; }
            }
        }

        /// <summary>
        /// Each title starts as an empty string on a new instance.
        /// </summary>
        public string TechnicalInfo1Title { get; set; } = "";
        public string TechnicalInfo2Title { get; set; } = "";
        public string TechnicalInfo3Title { get; set; } = "";
        public string TechnicalInfo4Title { get; set; } = "";
        public string TechnicalInfo5Title { get; set; } = "";
        public string TechnicalInfo6Title { get; set; } = "";
        public string TechnicalInfo7Title { get; set; } = "";
        public string TechnicalInfo8Title { get; set; } = "";
        }
}
