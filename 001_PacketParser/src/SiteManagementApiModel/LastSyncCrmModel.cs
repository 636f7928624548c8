/*
 * Pairs a Guid with a time that both constructors set to five days before the current local time.
 * The parameterless constructor leaves the Guid empty.
 */
using System;

namespace PacketParser.SiteManagementApiModel
{
    public class LastSyncCrmModel
    {
        public Guid Tafsil { get; set; }
        public DateTime PassedTime { get; set; }

        public LastSyncCrmModel(Guid TafsilCode)
        {
            try
            {
                Tafsil = TafsilCode;
                // DateTime.Now is local, so the stored time follows the machine's time zone.
                PassedTime = DateTime.Now.AddDays(-5);
            }
            catch (Exception ex)
            {
                Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public LastSyncCrmModel()
        {
            try
            {
                PassedTime = DateTime.Now.AddDays(-5);
            }
            catch (Exception ex)
            {
                Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
