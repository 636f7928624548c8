/*
 * Keeps per-entity synchronisation bookkeeping: for each entity, a pair of timestamps (last synced
 * and last updated), a read-only derived timestamp computed from that pair, partition counts
 * behind progress percentages, reset flags and in-progress markers. Every new instance runs Reset
 * from its constructor. FromString and ToString convert to and from JSON inside a JaegerMonitor
 * scope, and they log any exception before rethrowing it. MapAsync copies one instance onto
 * another, stored pairs first, so the destination's derived values come out the same; MapListAsync
 * hands a sequence to MapperUtilities with this instance as the mapper. Equality looks only at the
 * timestamp pairs, using the same rule as the derived getters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PacketParser.Mapping;

namespace PacketParser.Entities
{
    /// <summary>
    /// Implements IItemAsyncMapper with itself as both source and destination type, so any instance
    /// can act as the mapper for others. Equals and the == and != operators are defined here. A new
    /// timestamp pair is carried over by mapping only if MapAsync assigns it, and it counts for
    /// equality only if Equals checks it.
    /// </summary>
    public class SyncInformation : IDisposable, IItemAsyncMapper<SyncInformation, SyncInformation>, IEquatable<SyncInformation>
    {
        public DateTime? ServerGenerationTime { get; set; }

        /// <summary>
        /// Casting to decimal before dividing avoids integer division; with ints, 3 / 8 would be 0.
        /// With decimals, 3 synced of 8 total gives 100 * 3 / 8 = 37.5. A total of zero or below
        /// returns 0 before the division runs, so an entity with no partitions reads as 0% instead
        /// of throwing DivideByZeroException.
        /// </summary>
        public decimal ProductPercentage()
        {
            return ProductTotalPartitions <= 0 ? 0 : 100 * (decimal)ProductSyncedPartitions / (decimal)ProductTotalPartitions;
        }

        /// <summary>
        /// Same guard and formula over the LastPrice partition counts; for example, 1 synced of 4
        /// total gives 25, and a total of 0 gives 0.
        /// </summary>
        public decimal LastPricePercentage()
        {
            return LastPriceTotalPartitions <= 0 ? 0 : 100 * (decimal)LastPriceSyncedPartitions / (decimal)LastPriceTotalPartitions;
        }

        /// <summary>
        /// Same guard and formula over the Tafsil partition counts; for example, 5 of 20 gives 25,
        /// and a negative total also gives 0.
        /// </summary>
        public decimal TafsilPercentage()
        {
            return TafsilTotalPartitions <= 0 ? 0 : 100 * (decimal)TafsilSyncedPartitions / (decimal)TafsilTotalPartitions;
        }

        /// <summary>
        /// Same guard and formula over the CallingLog partition counts; for example, 2 of 3 gives
        /// 66.666…, kept as a decimal fraction rather than rounded.
        /// </summary>
        public decimal CallingLogPercentage()
        {
            return CallingLogTotalPartitions <= 0 ? 0 : 100 * (decimal)CallingLogSyncedPartitions / (decimal)CallingLogTotalPartitions;
        }

        /// <summary>
        /// Same guard and formula over the Delivery partition counts; for example, 0 synced of 10
        /// gives 0, the same reading as a total of 0.
        /// </summary>
        public decimal DeliveryPercentage()
        {
            return DeliveryTotalPartitions <= 0 ? 0 : 100 * (decimal)DeliverySyncedPartitions / (decimal)DeliveryTotalPartitions;
        }

        /// <summary>
        /// Same guard and formula over the HesabTree partition counts; for example, 7 of 7 gives
        /// exactly 100.
        /// </summary>
        public decimal HesabTreePercentage()
        {
            return HesabTreeTotalPartitions <= 0 ? 0 : 100 * (decimal)HesabTreeSyncedPartitions / (decimal)HesabTreeTotalPartitions;
        }

        /// <summary>
        /// Same guard and formula over the FileInfo partition counts; for example, 1 of 2 gives 50.
        /// </summary>
        public decimal FileInfoPercentage()
        {
            return FileInfoTotalPartitions <= 0 ? 0 : 100 * (decimal)FileInfoSyncedPartitions / (decimal)FileInfoTotalPartitions;
        }

        /// <summary>
        /// Same guard and formula over the Customer partition counts; for example, 9 of 12 gives
        /// 75.
        /// </summary>
        public decimal CustomerPercentage()
        {
            return CustomerTotalPartitions <= 0 ? 0 : 100 * (decimal)CustomerSyncedPartitions / (decimal)CustomerTotalPartitions;
        }

        /// <summary>
        /// Time each entity was last synced. Each one pairs with the matching Last…Update below,
        /// and a derived getter further down compares the two. Reset does not assign these, so in a
        /// new instance they stay at DateTime.MinValue.
        /// </summary>
        public DateTime LastPriceSynced { get; set; }
        public DateTime LastLogonPersonSynced { get; set; }
        public DateTime LastProductGroupSynced { get; set; }
        public DateTime LastProductVahedSynced { get; set; }
        public DateTime LastDepotSynced { get; set; }
        public DateTime LastCustomerGroupSynced { get; set; }
        public DateTime LastCustomerTitleSynced { get; set; }
        public DateTime LastSettingSynced { get; set; }
        public DateTime LastUserSynced { get; set; }
        public DateTime LastFileInfoSynced { get; set; }
        public DateTime LastDeliverySynced { get; set; }
        public DateTime LastNewsSynced { get; set; }
        public DateTime LastHyperLinkSynced { get; set; }
        public DateTime LastContactUsSynced { get; set; }
        public DateTime LastOrderSynced { get; set; }
        public DateTime LastReceptionSynced { get; set; }
        public DateTime LastPardakhtSynced { get; set; }
        public DateTime LastAghsatShakhsiSynced { get; set; }
        public DateTime LastCallingLogSynced { get; set; }
        public DateTime LastAghsatAshkhasSynced { get; set; }
        public DateTime LastViewCheckMSynced { get; set; }
        public DateTime LastViewCheckShSynced { get; set; }
        public DateTime LastTafsilLevelSynced { get; set; }
        public DateTime LastVisitSynced { get; set; }
        public DateTime LastKolSynced { get; set; }
        public DateTime LastMoeinSynced { get; set; }
        public DateTime LastTafsilSynced { get; set; }
        public DateTime LastProductAttributeSynced { get; set; }
        public DateTime LastUserLogSynced { get; set; }
        public DateTime LastProductSynced { get; set; }
        public DateTime LastCustomerSynced { get; set; }
        public DateTime LastHesabTreeSynced { get; set; }
        public DateTime LastTicketSynced { get; set; }
        public DateTime LastTicketDetSynced { get; set; }
        public DateTime LastTicketPartSynced { get; set; }
        public DateTime LastDescSynced { get; set; }

        /// <summary>
        /// Time each entity last changed. When Synced &gt;= Update the entity counts as current;
        /// when Update is later than Synced it has changes not yet synced. In a fresh instance both
        /// sides are DateTime.MinValue, so every entity starts out as current.
        /// </summary>
        public DateTime LastPriceUpdate { get; set; }
        public DateTime LastLogonPersonUpdate { get; set; }
        public DateTime LastProductGroupUpdate { get; set; }
        public DateTime LastProductVahedUpdate { get; set; }
        public DateTime LastDepotUpdate { get; set; }
        public DateTime LastCustomerGroupUpdate { get; set; }
        public DateTime LastCustomerTitleUpdate { get; set; }
        public DateTime LastSettingUpdate { get; set; }
        public DateTime LastUserUpdate { get; set; }
        public DateTime LastFileInfoUpdate { get; set; }
        public DateTime LastDeliveryUpdate { get; set; }
        public DateTime LastNewsUpdate { get; set; }
        public DateTime LastHyperLinkUpdate { get; set; }
        public DateTime LastContactUsUpdate { get; set; }
        public DateTime LastOrderUpdate { get; set; }
        public DateTime LastReceptionUpdate { get; set; }
        public DateTime LastPardakhtUpdate { get; set; }
        public DateTime LastAghsatShakhsiUpdate { get; set; }
        public DateTime LastCallingLogUpdate { get; set; }
        public DateTime LastAghsatAshkhasUpdate { get; set; }
        public DateTime LastViewCheckMUpdate { get; set; }
        public DateTime LastViewCheckShUpdate { get; set; }
        public DateTime LastTafsilLevelUpdate { get; set; }
        public DateTime LastVisitUpdate { get; set; }
        public DateTime LastKolUpdate { get; set; }
        public DateTime LastMoeinUpdate { get; set; }
        public DateTime LastTafsilUpdate { get; set; }
        public DateTime LastProductAttributeUpdate { get; set; }
        public DateTime LastUserLogUpdate { get; set; }
        public DateTime LastProductUpdate { get; set; }
        public DateTime LastCustomerUpdate { get; set; }
        public DateTime LastHesabTreeUpdate { get; set; }
        public DateTime LastTicketUpdate { get; set; }
        public DateTime LastTicketDetUpdate { get; set; }
        public DateTime LastTicketPartUpdate { get; set; }
        public DateTime LastDescUpdate { get; set; }

        /// <summary>
        /// Derived, not stored. When the pair is current (synced at or after the last update) it
        /// reports DateTime.Now; otherwise it reports the last sync time. For example, synced 10:00
        /// and updated 09:00 gives the current clock time, while synced 09:00 and updated 10:00
        /// gives 09:00. Equal times count as current. Because the result can be the current time,
        /// two reads a moment apart may differ.
        /// </summary>
        public DateTime LastPrice
        {
            get => LastPriceSynced >= LastPriceUpdate ? DateTime.Now : LastPriceSynced;
            // The empty setter accepts any assignment and drops it, so the value read depends only
            // on LastPriceSynced and LastPriceUpdate. A new time has to be written to one of those
            // two.
            set { }
        }
        /// <summary>
        /// Same rule over the LogonPerson pair. The in-progress fields further down spell this
        /// entity LogOnPerson, and Equals does not check this pair.
        /// </summary>
        public DateTime LogonPerson
        {
            get => LastLogonPersonSynced >= LastLogonPersonUpdate ? DateTime.Now : LastLogonPersonSynced;
            set { }
        }
        /// <summary>
        /// Same rule over the ProductGroup pair. ResetProductGroup reads this value, so a stale
        /// pair whose sync time is more than 180 days old makes that flag true.
        /// </summary>
        public DateTime ProductGroup
        {
            get => LastProductGroupSynced >= LastProductGroupUpdate ? DateTime.Now : LastProductGroupSynced;
            set { }
        }
        public DateTime ProductVahed
        {
            get => LastProductVahedSynced >= LastProductVahedUpdate ? DateTime.Now : LastProductVahedSynced;
            set { }
        }
        public DateTime Depot
        {
            get => LastDepotSynced >= LastDepotUpdate ? DateTime.Now : LastDepotSynced;
            set { }
        }
        /// <summary>
        /// Same rule over the CustomerGroup pair; ResetCustomersGroup applies its 180-day test to
        /// this value.
        /// </summary>
        public DateTime CustomerGroup
        {
            get => LastCustomerGroupSynced >= LastCustomerGroupUpdate ? DateTime.Now : LastCustomerGroupSynced;
            set { }
        }
        public DateTime CustomerTitle
        {
            get => LastCustomerTitleSynced >= LastCustomerTitleUpdate ? DateTime.Now : LastCustomerTitleSynced;
            set { }
        }
        public DateTime Setting
        {
            get => LastSettingSynced >= LastSettingUpdate ? DateTime.Now : LastSettingSynced;
            set { }
        }
        public DateTime User
        {
            get => LastUserSynced >= LastUserUpdate ? DateTime.Now : LastUserSynced;
            set { }
        }
        public DateTime FileInfo
        {
            get => LastFileInfoSynced >= LastFileInfoUpdate ? DateTime.Now : LastFileInfoSynced;
            set { }
        }
        public DateTime Delivery
        {
            get => LastDeliverySynced >= LastDeliveryUpdate ? DateTime.Now : LastDeliverySynced;
            set { }
        }
        public DateTime News
        {
            get => LastNewsSynced >= LastNewsUpdate ? DateTime.Now : LastNewsSynced;
            set { }
        }
        public DateTime HyperLink
        {
            get => LastHyperLinkSynced >= LastHyperLinkUpdate ? DateTime.Now : LastHyperLinkSynced;
            set { }
        }
        public DateTime ContactUs
        {
            get => LastContactUsSynced >= LastContactUsUpdate ? DateTime.Now : LastContactUsSynced;
            set { }
        }
        public DateTime Order
        {
            get => LastOrderSynced >= LastOrderUpdate ? DateTime.Now : LastOrderSynced;
            set { }
        }
        public DateTime Reception
        {
            get => LastReceptionSynced >= LastReceptionUpdate ? DateTime.Now : LastReceptionSynced;
            set { }
        }
        public DateTime Pardakht
        {
            get => LastPardakhtSynced >= LastPardakhtUpdate ? DateTime.Now : LastPardakhtSynced;
            set { }
        }
        public DateTime AghsatShakhsi
        {
            get => LastAghsatShakhsiSynced >= LastAghsatShakhsiUpdate ? DateTime.Now : LastAghsatShakhsiSynced;
            set { }
        }
        /// <summary>
        /// Same rule over the CallingLog pair, which CallingLogPercentage does not consult.
        /// Progress and freshness are tracked separately.
        /// </summary>
        public DateTime CallingLog
        {
            get => LastCallingLogSynced >= LastCallingLogUpdate ? DateTime.Now : LastCallingLogSynced;
            set { }
        }
        public DateTime AghsatAshkhas
        {
            get => LastAghsatAshkhasSynced >= LastAghsatAshkhasUpdate ? DateTime.Now : LastAghsatAshkhasSynced;
            set { }
        }
        public DateTime ViewCheckM
        {
            get => LastViewCheckMSynced >= LastViewCheckMUpdate ? DateTime.Now : LastViewCheckMSynced;
            set { }
        }
        public DateTime ViewCheckSh
        {
            get => LastViewCheckShSynced >= LastViewCheckShUpdate ? DateTime.Now : LastViewCheckShSynced;
            set { }
        }
        public DateTime TafsilLevel
        {
            get => LastTafsilLevelSynced >= LastTafsilLevelUpdate ? DateTime.Now : LastTafsilLevelSynced;
            set { }
        }
        public DateTime Visit
        {
            get => LastVisitSynced >= LastVisitUpdate ? DateTime.Now : LastVisitSynced;
            set { }
        }
        public DateTime Kol
        {
            get => LastKolSynced >= LastKolUpdate ? DateTime.Now : LastKolSynced;
            set { }
        }
        public DateTime Moein
        {
            get => LastMoeinSynced >= LastMoeinUpdate ? DateTime.Now : LastMoeinSynced;
            set { }
        }
        public DateTime Tafsil
        {
            get => LastTafsilSynced >= LastTafsilUpdate ? DateTime.Now : LastTafsilSynced;
            set { }
        }
        public DateTime ProductAttribute
        {
            get => LastProductAttributeSynced >= LastProductAttributeUpdate ? DateTime.Now : LastProductAttributeSynced;
            set { }
        }
        /// <summary>
        /// Same rule over the UserLog pair; ResetUserLogs applies its 180-day test to this value.
        /// </summary>
        public DateTime UserLog
        {
            get => LastUserLogSynced >= LastUserLogUpdate ? DateTime.Now : LastUserLogSynced;
            set { }
        }
        /// <summary>
        /// Same rule over the Product pair. ProductPercentage works from partition counts and is
        /// unaffected by these timestamps.
        /// </summary>
        public DateTime Product
        {
            get => LastProductSynced >= LastProductUpdate ? DateTime.Now : LastProductSynced;
            set { }
        }
        public DateTime Customer
        {
            get => LastCustomerSynced >= LastCustomerUpdate ? DateTime.Now : LastCustomerSynced;
            set { }
        }
        public DateTime HesabTree
        {
            get => LastHesabTreeSynced >= LastHesabTreeUpdate ? DateTime.Now : LastHesabTreeSynced;
            set { }
        }
        /// <summary>
        /// Same rule over the Ticket pair. MapAsync copies the Ticket, TicketDet, TicketPart and
        /// Desc pairs, but Equals does not check them.
        /// </summary>
        public DateTime Ticket
        {
            get => LastTicketSynced >= LastTicketUpdate ? DateTime.Now : LastTicketSynced;
            set { }
        }
        public DateTime TicketDet
        {
            get => LastTicketDetSynced >= LastTicketDetUpdate ? DateTime.Now : LastTicketDetSynced;
            set { }
        }
        public DateTime TicketPart
        {
            get => LastTicketPartSynced >= LastTicketPartUpdate ? DateTime.Now : LastTicketPartSynced;
            set { }
        }
        public DateTime Desc
        {
            get => LastDescSynced >= LastDescUpdate ? DateTime.Now : LastDescSynced;
            set { }
        }
        /// <summary>
        /// Every instance starts from Reset, including the one MapAsync creates when no destination
        /// is passed.
        /// </summary>
        public SyncInformation()
        {
            Reset();
        }


        /// <summary>
        /// Parses JSON into an instance through Json.FromJson, inside a JaegerMonitor scope. The
        /// using block disposes the monitor whether parsing returns or throws.
        /// </summary>
        public static SyncInformation FromString(string data)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    return Json.FromJson<SyncInformation>(data);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // The bare throw keeps the original stack trace. A bad string never turns into
                    // a null or default instance; the caller always sees the exception.
                    throw;
                }
            }
        }
        /// <summary>
        /// Returns this instance as JSON, not the type name. The cast gives the ToStringJson
        /// extension call an argument whose static type is object. Errors are logged and rethrown
        /// as in FromString, so ToString can throw, including when string interpolation or logging
        /// calls it implicitly.
        /// </summary>
        public override string ToString()
        {
            using (new JaegerMonitor())
            {
                try
                {
                    return ((object)this).ToStringJson();
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// JsonIgnore keeps this staleness test out of JSON in both directions. It reads
        /// ProductGroup: while that pair is current, the value is DateTime.Now, the difference is
        /// about zero and the result is false. When the pair is stale, the value is the sync time,
        /// so a sync 200 days ago gives 200 &gt; 180, which is true. A sync exactly 180 days ago
        /// gives false.
        /// </summary>
        [JsonIgnore]
        public bool ResetProductGroup
        {
            get => DateTime.Now.Subtract(ProductGroup).TotalDays > 180;
            // Only true acts: it assigns ProductGroup moved five years earlier, and that
            // assignment goes through the derived property's setter. False does nothing.
            set
            {
                if (value)
                    this.ProductGroup = this.ProductGroup.AddYears(-5);
            }
        }
        /// <summary>
        /// Same 180-day test as ResetProductGroup, applied to CustomerGroup; also excluded from
        /// JSON.
        /// </summary>
        [JsonIgnore]
        public bool ResetCustomersGroup
        {
            get => DateTime.Now.Subtract(CustomerGroup).TotalDays > 180;
            // True assigns CustomerGroup minus five years through the derived setter; false does
            // nothing.
            set
            {
                if (value)
                    CustomerGroup = CustomerGroup.AddYears(-5);
            }
        }
        /// <summary>
        /// Same 180-day test, applied to UserLog; also excluded from JSON.
        /// </summary>
        [JsonIgnore]
        public bool ResetUserLogs
        {
            get => DateTime.Now.Subtract(UserLog).TotalDays > 180;
            // True assigns UserLog minus five years through the derived setter; false does
            // nothing.
            set
            {
                if (value)
                    UserLog = UserLog.AddYears(-5);
            }
        }
        /// <summary>
        /// Stored per-entity flags, serialized as plain values. Within this class they are only
        /// copied by MapAsync and never read for any decision, so their effect depends entirely on
        /// callers.
        /// </summary>
        public bool CusGroupReset { get; set; }
        public bool PrdGroupReset { get; set; }
        public bool CustomerReset { get; set; }
        public bool ProductReset { get; set; }
        public bool AghsatAshkhasReset { get; set; }
        public bool AghsatShakhsiReset { get; set; }
        public bool CallingLogReset { get; set; }
        public bool ViewCheckMReset { get; set; }
        public bool ViewCheckShReset { get; set; }
        public bool TafsilLevelReset { get; set; }
        public bool PrdVahedReset { get; set; }
        public bool DepotReset { get; set; }
        public bool CusTitleReset { get; set; }
        public bool HesabTreeReset { get; set; }
        public bool KolReset { get; set; }
        public bool MoeinReset { get; set; }
        public bool TafsilReset { get; set; }
        public bool ProductAttributeReset { get; set; }
        public bool TicketReset { get; set; }
        public bool TicketDetReset { get; set; }
        public bool TicketPartReset { get; set; }
        public bool TicketStatusReset { get; set; }
        public bool DescReset { get; set; }

        /// <summary>
        /// Stored flag with no timestamp pair or derived property in this class.
        /// </summary>
        public bool IntroductionMethodReset { get; set; }


        /// <summary>
        /// Stored flag; the related stored timestamps are ClsPrdAnbarGardani and
        /// PrdAnbarGardani_Syncing further down.
        /// </summary>
        public bool PrdAnbarGardaniReset { get; set; }
        public bool VisitReset { get; set; }
        #region For New Parts
        /// <summary>
        /// Stored flag for the UserLog entity, next to the separate JsonIgnore ResetUserLogs test
        /// above.
        /// </summary>
        public bool UserLogReset { get; set; }

        #endregion

        /// <summary>
        /// Pairs of an is-syncing flag and a timestamp for entities that track an in-progress
        /// state. None of these feed the derived getters or Equals.
        /// </summary>
        public bool LastPrice_isSyncing { get; set; }
        public DateTime LastPrice_Syncing { get; set; }
        public bool LogOnPerson_isSyncing { get; set; }
        public DateTime LogOnPerson_Syncing { get; set; }
        public bool Order_isSyncing { get; set; }
        public DateTime Order_Syncing { get; set; }
        public bool Pardakht_isSyncing { get; set; }
        public DateTime Pardakht_Syncing { get; set; }
        public bool Customer_isSyncing { get; set; }
        public DateTime Customer_Syncing { get; set; }
        public bool Product_isSyncing { get; set; }
        public DateTime Product_Syncing { get; set; }
        public bool Reception_isSyncing { get; set; }
        public DateTime Reception_Syncing { get; set; }
        /// <summary>
        /// From here on each entity has only a timestamp, with no matching is-syncing flag.
        /// </summary>
        public DateTime Setting_Syncing { get; set; }
        public DateTime User_Syncing { get; set; }
        public DateTime HesabTree_Syncing { get; set; }
        public DateTime CustomerGroup_Syncing { get; set; }
        public DateTime CustomerTitle_Syncing { get; set; }
        public DateTime Visit_Syncing { get; set; }
        public DateTime ProductVahed_Syncing { get; set; }
        public DateTime TafsilLevel_Syncing { get; set; }
        public DateTime ProductGroup_Syncing { get; set; }
        public DateTime Depot_Syncing { get; set; }
        public DateTime Ticket_Syncing { get; set; }
        public DateTime TicketDet_Syncing { get; set; }
        public DateTime TicketPart_Syncing { get; set; }
        public DateTime TicketStatus_Syncing { get; set; }
        public DateTime Desc_Syncing { get; set; }
        public DateTime AghsatAshkhas_Syncing { get; set; }
        public DateTime AghsatShakhsi_Syncing { get; set; }
        public DateTime Kol_Syncing { get; set; }
        public DateTime Moein_Syncing { get; set; }
        public DateTime Tafsil_Syncing { get; set; }
        public DateTime ProductAttribute_Syncing { get; set; }
        public DateTime UserLog_Syncing { get; set; }
        /// <summary>
        /// Sanad and ClsPrdAnbarGardani are plain stored timestamps, not derived from a pair, so
        /// values assigned to them, including Reset's, are kept.
        /// </summary>
        public DateTime Sanad { get; set; }
        public DateTime ClsPrdAnbarGardani { get; set; }
        public DateTime Sanad_Syncing { get; set; }
        public DateTime PrdAnbarGardani_Syncing { get; set; }

        /// <summary>
        /// Partition counts per entity, the inputs to the percentage methods above. Only some
        /// entities have such a method, but MapAsync copies every pair. A percentage stays within
        /// 0–100 only while 0 &lt;= synced &lt;= total; for example, 10 synced of 8 total gives
        /// 125.
        /// </summary>
        public int ProductTotalPartitions { get; set; }
        public int ProductSyncedPartitions { get; set; }
        public int ProductGroupTotalPartitions { get; set; }
        public int ProductGroupSyncedPartitions { get; set; }
        public int ProductVahedTotalPartitions { get; set; }
        public int ProductVahedSyncedPartitions { get; set; }
        public int CustomerTotalPartitions { get; set; }
        public int CustomerSyncedPartitions { get; set; }
        public int HesabTreeTotalPartitions { get; set; }
        public int HesabTreeSyncedPartitions { get; set; }
        public int TafsilTotalPartitions { get; set; }
        public int TafsilSyncedPartitions { get; set; }
        public int KolTotalPartitions { get; set; }
        public int KolSyncedPartitions { get; set; }
        public int MoeinTotalPartitions { get; set; }
        public int MoeinSyncedPartitions { get; set; }
        public int CustomerTitleTotalPartitions { get; set; }
        public int CustomerTitleSyncedPartitions { get; set; }
        public int CustomerGroupTotalPartitions { get; set; }
        public int CustomerGroupSyncedPartitions { get; set; }
        public int CallingLogTotalPartitions { get; set; }
        public int CallingLogSyncedPartitions { get; set; }
        public int AghsatAshkhasTotalPartitions { get; set; }
        public int AghsatAshkhasSyncedPartitions { get; set; }
        public int AghsatShakhsiTotalPartitions { get; set; }
        public int AghsatShakhsiSyncedPartitions { get; set; }
        public int DepotTotalPartitions { get; set; }
        public int DepotSyncedPartitions { get; set; }
        public int ContactUsTotalPartitions { get; set; }
        public int ContactUsSyncedPartitions { get; set; }
        public int NewsTotalPartitions { get; set; }
        public int NewsSyncedPartitions { get; set; }
        public int HyperLinkTotalPartitions { get; set; }
        public int HyperLinkSyncedPartitions { get; set; }
        public int ViewCheckShTotalPartitions { get; set; }
        public int ViewCheckShSyncedPartitions { get; set; }
        public int ViewCheckMTotalPartitions { get; set; }
        public int ViewCheckMSyncedPartitions { get; set; }
        public int FileInfoTotalPartitions { get; set; }
        public int FileInfoSyncedPartitions { get; set; }
        public int DeliveryTotalPartitions { get; set; }
        public int DeliverySyncedPartitions { get; set; }
        public int TafsilLevelTotalPartitions { get; set; }
        public int TafsilLevelSyncedPartitions { get; set; }
        public int UserTotalPartitions { get; set; }
        public int UserSyncedPartitions { get; set; }
        public int ProductAttributeTotalPartitions { get; set; }
        public int ProductAttributeSyncedPartitions { get; set; }
        /// <summary>
        /// The LastPrice counts here are what LastPricePercentage reads.
        /// </summary>
        public int LastPriceTotalPartitions { get; set; }
        public int LastPriceSyncedPartitions { get; set; }

        /// <summary>
        /// Assigns a date 1000 days before now to the entity properties, far past the 180-day
        /// threshold the Reset… getters use. The assignments go through each property's setter.
        /// Only Sanad and ClsPrdAnbarGardani store the date; the derived properties drop it, and
        /// the Synced/Update pairs stay as they were. Unlike FromString and ToString, an exception
        /// here is logged and swallowed, so the constructor that calls this does not throw from it.
        /// </summary>
        public void Reset()
        {
            try
            {
                // Computed once, so every assignment gets the same instant rather than a slightly
                // later clock reading each time.
                DateTime date = DateTime.Now.AddDays(-1000);
                ProductGroup = date;
                ProductVahed = date;
                Depot = date;
                CustomerGroup = date;
                CustomerTitle = date;
                Setting = date;
                User = date;
                FileInfo = date;
                Delivery = date;
                News = date;
                HyperLink = date;
                ContactUs = date;
                Order = date;
                Pardakht = date;
                Reception = date;
                Visit = date;
                AghsatAshkhas = date;
                AghsatShakhsi = date;
                ViewCheckSh = date;
                TafsilLevel = date;
                ViewCheckM = date;
                Kol = date;
                Moein = date;
                Tafsil = date;
                LastPrice = date;
                LogonPerson = date;
                ProductAttribute = date;
                Ticket = date;
                TicketDet = date;
                TicketPart = date;
                Desc = date;
                UserLog = date;
                Sanad = date;
                ClsPrdAnbarGardani = date;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Holds no resources, so disposing does nothing; the method is required by IDisposable.
        /// </summary>
        public void Dispose()
        {

        }
        /// <summary>
        /// Copies source onto destination synchronously and wraps the result in a completed task.
        /// Any property not assigned below keeps the destination's previous value, so mapping onto
        /// an existing instance is a partial overwrite.
        /// </summary>
        public Task<SyncInformation> MapAsync(string contextGuid, SyncInformation source, SyncInformation destination = null, string tranName = "", CancellationToken token = default)
        {
            try
            {
                // A null source maps to a null result. A destination that was passed in is left
                // untouched and is not returned.
                if (source == null)
                {
                    destination = null;
                    return Task.FromResult(destination);
                }

                // A new destination starts from its constructor's state. For example, a timestamp
                // this method does not copy stays at DateTime.MinValue, or at Reset's date for
                // Sanad and ClsPrdAnbarGardani.
                if (destination == null)
                    destination = new SyncInformation();

                // The stored Synced/Update pairs are copied first. Because the derived properties
                // recompute from them, this is what makes destination.LastPrice, Product and the
                // rest read the same as on source.
                destination.LastPriceSynced = source.LastPriceSynced;
                destination.LastLogonPersonSynced = source.LastLogonPersonSynced;
                destination.LastProductGroupSynced = source.LastProductGroupSynced;
                destination.LastProductVahedSynced = source.LastProductVahedSynced;
                destination.LastDepotSynced = source.LastDepotSynced;
                destination.LastCustomerGroupSynced = source.LastCustomerGroupSynced;
                destination.LastCustomerTitleSynced = source.LastCustomerTitleSynced;
                destination.LastSettingSynced = source.LastSettingSynced;
                destination.LastUserSynced = source.LastUserSynced;
                destination.LastFileInfoSynced = source.LastFileInfoSynced;
                destination.LastDeliverySynced = source.LastDeliverySynced;
                destination.LastNewsSynced = source.LastNewsSynced;
                destination.LastHyperLinkSynced = source.LastHyperLinkSynced;
                destination.LastContactUsSynced = source.LastContactUsSynced;
                destination.LastOrderSynced = source.LastOrderSynced;
                destination.LastReceptionSynced = source.LastReceptionSynced;
                destination.LastPardakhtSynced = source.LastPardakhtSynced;
                destination.LastAghsatShakhsiSynced = source.LastAghsatShakhsiSynced;
                destination.LastCallingLogSynced = source.LastCallingLogSynced;
                destination.LastAghsatAshkhasSynced = source.LastAghsatAshkhasSynced;
                destination.LastViewCheckMSynced = source.LastViewCheckMSynced;
                destination.LastViewCheckShSynced = source.LastViewCheckShSynced;
                destination.LastTafsilLevelSynced = source.LastTafsilLevelSynced;
                destination.LastVisitSynced = source.LastVisitSynced;
                destination.LastKolSynced = source.LastKolSynced;
                destination.LastMoeinSynced = source.LastMoeinSynced;
                destination.LastTafsilSynced = source.LastTafsilSynced;
                destination.LastProductAttributeSynced = source.LastProductAttributeSynced;
                destination.LastUserLogSynced = source.LastUserLogSynced;
                destination.LastProductSynced = source.LastProductSynced;
                destination.LastCustomerSynced = source.LastCustomerSynced;
                destination.LastHesabTreeSynced = source.LastHesabTreeSynced;
                destination.LastTicketSynced = source.LastTicketSynced;
                destination.LastTicketDetSynced = source.LastTicketDetSynced;
                destination.LastTicketPartSynced = source.LastTicketPartSynced;
                destination.LastDescSynced = source.LastDescSynced;

                // Update side of each pair. After both sides are copied, SameState agrees for
                // every pair Equals checks, so destination.Equals(source) holds once this block
                // completes.
                destination.LastPriceUpdate = source.LastPriceUpdate;
                destination.LastLogonPersonUpdate = source.LastLogonPersonUpdate;
                destination.LastProductGroupUpdate = source.LastProductGroupUpdate;
                destination.LastProductVahedUpdate = source.LastProductVahedUpdate;
                destination.LastDepotUpdate = source.LastDepotUpdate;
                destination.LastCustomerGroupUpdate = source.LastCustomerGroupUpdate;
                destination.LastCustomerTitleUpdate = source.LastCustomerTitleUpdate;
                destination.LastSettingUpdate = source.LastSettingUpdate;
                destination.LastUserUpdate = source.LastUserUpdate;
                destination.LastFileInfoUpdate = source.LastFileInfoUpdate;
                destination.LastDeliveryUpdate = source.LastDeliveryUpdate;
                destination.LastNewsUpdate = source.LastNewsUpdate;
                destination.LastHyperLinkUpdate = source.LastHyperLinkUpdate;
                destination.LastContactUsUpdate = source.LastContactUsUpdate;
                destination.LastOrderUpdate = source.LastOrderUpdate;
                destination.LastReceptionUpdate = source.LastReceptionUpdate;
                destination.LastPardakhtUpdate = source.LastPardakhtUpdate;
                destination.LastAghsatShakhsiUpdate = source.LastAghsatShakhsiUpdate;
                destination.LastCallingLogUpdate = source.LastCallingLogUpdate;
                destination.LastAghsatAshkhasUpdate = source.LastAghsatAshkhasUpdate;
                destination.LastViewCheckMUpdate = source.LastViewCheckMUpdate;
                destination.LastViewCheckShUpdate = source.LastViewCheckShUpdate;
                destination.LastTafsilLevelUpdate = source.LastTafsilLevelUpdate;
                destination.LastVisitUpdate = source.LastVisitUpdate;
                destination.LastKolUpdate = source.LastKolUpdate;
                destination.LastMoeinUpdate = source.LastMoeinUpdate;
                destination.LastTafsilUpdate = source.LastTafsilUpdate;
                destination.LastProductAttributeUpdate = source.LastProductAttributeUpdate;
                destination.LastUserLogUpdate = source.LastUserLogUpdate;
                destination.LastProductUpdate = source.LastProductUpdate;
                destination.LastCustomerUpdate = source.LastCustomerUpdate;
                destination.LastHesabTreeUpdate = source.LastHesabTreeUpdate;
                destination.LastTicketUpdate = source.LastTicketUpdate;
                destination.LastTicketDetUpdate = source.LastTicketDetUpdate;
                destination.LastTicketPartUpdate = source.LastTicketPartUpdate;
                destination.LastDescUpdate = source.LastDescUpdate;

                // ClsPrdAnbarGardani is a stored timestamp, so unlike the derived assignments
                // further down, this copy takes effect.
                destination.ClsPrdAnbarGardani = source.ClsPrdAnbarGardani;

                // Every partition-count pair is copied, so each percentage method on destination
                // returns the same value as on source.
                destination.ProductTotalPartitions = source.ProductTotalPartitions;
                destination.ProductSyncedPartitions = source.ProductSyncedPartitions;
                destination.ProductGroupTotalPartitions = source.ProductGroupTotalPartitions;
                destination.ProductGroupSyncedPartitions = source.ProductGroupSyncedPartitions;
                destination.ProductVahedTotalPartitions = source.ProductVahedTotalPartitions;
                destination.ProductVahedSyncedPartitions = source.ProductVahedSyncedPartitions;
                destination.CustomerTotalPartitions = source.CustomerTotalPartitions;
                destination.CustomerSyncedPartitions = source.CustomerSyncedPartitions;
                destination.HesabTreeTotalPartitions = source.HesabTreeTotalPartitions;
                destination.HesabTreeSyncedPartitions = source.HesabTreeSyncedPartitions;
                destination.TafsilTotalPartitions = source.TafsilTotalPartitions;
                destination.TafsilSyncedPartitions = source.TafsilSyncedPartitions;
                destination.KolTotalPartitions = source.KolTotalPartitions;
                destination.KolSyncedPartitions = source.KolSyncedPartitions;
                destination.MoeinTotalPartitions = source.MoeinTotalPartitions;
                destination.MoeinSyncedPartitions = source.MoeinSyncedPartitions;
                destination.CustomerTitleTotalPartitions = source.CustomerTitleTotalPartitions;
                destination.CustomerTitleSyncedPartitions = source.CustomerTitleSyncedPartitions;
                destination.CustomerGroupTotalPartitions = source.CustomerGroupTotalPartitions;
                destination.CustomerGroupSyncedPartitions = source.CustomerGroupSyncedPartitions;
                destination.CallingLogTotalPartitions = source.CallingLogTotalPartitions;
                destination.CallingLogSyncedPartitions = source.CallingLogSyncedPartitions;
                destination.AghsatAshkhasTotalPartitions = source.AghsatAshkhasTotalPartitions;
                destination.AghsatAshkhasSyncedPartitions = source.AghsatAshkhasSyncedPartitions;
                destination.AghsatShakhsiTotalPartitions = source.AghsatShakhsiTotalPartitions;
                destination.AghsatShakhsiSyncedPartitions = source.AghsatShakhsiSyncedPartitions;
                destination.DepotTotalPartitions = source.DepotTotalPartitions;
                destination.DepotSyncedPartitions = source.DepotSyncedPartitions;
                destination.ContactUsTotalPartitions = source.ContactUsTotalPartitions;
                destination.ContactUsSyncedPartitions = source.ContactUsSyncedPartitions;
                destination.NewsTotalPartitions = source.NewsTotalPartitions;
                destination.NewsSyncedPartitions = source.NewsSyncedPartitions;
                destination.HyperLinkTotalPartitions = source.HyperLinkTotalPartitions;
                destination.HyperLinkSyncedPartitions = source.HyperLinkSyncedPartitions;
                destination.ViewCheckShTotalPartitions = source.ViewCheckShTotalPartitions;
                destination.ViewCheckShSyncedPartitions = source.ViewCheckShSyncedPartitions;
                destination.ViewCheckMTotalPartitions = source.ViewCheckMTotalPartitions;
                destination.ViewCheckMSyncedPartitions = source.ViewCheckMSyncedPartitions;
                destination.FileInfoTotalPartitions = source.FileInfoTotalPartitions;
                destination.FileInfoSyncedPartitions = source.FileInfoSyncedPartitions;
                destination.DeliveryTotalPartitions = source.DeliveryTotalPartitions;
                destination.DeliverySyncedPartitions = source.DeliverySyncedPartitions;
                destination.TafsilLevelTotalPartitions = source.TafsilLevelTotalPartitions;
                destination.TafsilLevelSyncedPartitions = source.TafsilLevelSyncedPartitions;
                destination.UserTotalPartitions = source.UserTotalPartitions;
                destination.UserSyncedPartitions = source.UserSyncedPartitions;
                destination.ProductAttributeTotalPartitions = source.ProductAttributeTotalPartitions;
                destination.ProductAttributeSyncedPartitions = source.ProductAttributeSyncedPartitions;
                destination.LastPriceTotalPartitions = source.LastPriceTotalPartitions;
                destination.LastPriceSyncedPartitions = source.LastPriceSyncedPartitions;

                // These assign derived properties whose setters drop the value. The destination's
                // readings already follow from the pairs copied above.
                destination.LastPrice = source.LastPrice;
                destination.LogonPerson = source.LogonPerson;
                destination.ProductGroup = source.ProductGroup;
                destination.ProductVahed = source.ProductVahed;
                destination.Depot = source.Depot;
                destination.CustomerGroup = source.CustomerGroup;
                destination.CustomerTitle = source.CustomerTitle;
                destination.Setting = source.Setting;
                destination.User = source.User;
                destination.FileInfo = source.FileInfo;
                destination.Delivery = source.Delivery;
                destination.News = source.News;
                destination.HyperLink = source.HyperLink;
                destination.ContactUs = source.ContactUs;
                destination.Order = source.Order;
                destination.Reception = source.Reception;
                destination.Pardakht = source.Pardakht;
                destination.AghsatShakhsi = source.AghsatShakhsi;
                destination.CallingLog = source.CallingLog;
                destination.AghsatAshkhas = source.AghsatAshkhas;
                destination.ViewCheckM = source.ViewCheckM;
                destination.ViewCheckSh = source.ViewCheckSh;
                destination.TafsilLevel = source.TafsilLevel;
                destination.Visit = source.Visit;


                // Reading source.ResetProductGroup runs source's 180-day test. Only a true result
                // triggers the destination setter, which moves ProductGroup back five years
                // through the derived setter. Both sides compute the same staleness because the
                // pairs were copied first.
                destination.ResetProductGroup = source.ResetProductGroup;
                destination.ResetCustomersGroup = source.ResetCustomersGroup;
                destination.Product = source.Product;
                destination.Customer = source.Customer;
                destination.HesabTree = source.HesabTree;
                destination.Kol = source.Kol;
                destination.Moein = source.Moein;
                destination.Tafsil = source.Tafsil;
                destination.ProductAttribute = source.ProductAttribute;

                // Plain stored flags, copied as they are.
                destination.CusGroupReset = source.CusGroupReset;
                destination.PrdGroupReset = source.PrdGroupReset;
                destination.CustomerReset = source.CustomerReset;
                destination.ProductReset = source.ProductReset;
                destination.AghsatAshkhasReset = source.AghsatAshkhasReset;
                destination.AghsatShakhsiReset = source.AghsatShakhsiReset;
                destination.KolReset = source.KolReset;
                destination.TafsilReset = source.TafsilReset;
                destination.MoeinReset = source.MoeinReset;
                destination.ProductAttributeReset = source.ProductAttributeReset;

                destination.UserLog = source.UserLog;

                destination.CallingLogReset = source.CallingLogReset;
                destination.ViewCheckMReset = source.ViewCheckMReset;
                destination.ViewCheckShReset = source.ViewCheckShReset;
                destination.TafsilLevelReset = source.TafsilLevelReset;
                destination.PrdVahedReset = source.PrdVahedReset;
                destination.DepotReset = source.DepotReset;
                destination.CusTitleReset = source.CusTitleReset;
                destination.HesabTreeReset = source.HesabTreeReset;
                destination.DescReset = source.DescReset;
                destination.IntroductionMethodReset = source.IntroductionMethodReset;

                #region For New Parts
                destination.UserLogReset = source.UserLogReset;

                #endregion

                destination.VisitReset = source.VisitReset;
                // In-progress markers and their timestamps are copied last. They play no part in
                // the derived values or in Equals, so their position in this sequence does not
                // matter.
                destination.LastPrice_isSyncing = source.LastPrice_isSyncing;
                destination.LastPrice_Syncing = source.LastPrice_Syncing;
                destination.LogOnPerson_isSyncing = source.LogOnPerson_isSyncing;
                destination.LogOnPerson_Syncing = source.LogOnPerson_Syncing;

                destination.Order_isSyncing = source.Order_isSyncing;
                destination.Order_Syncing = source.Order_Syncing;
                destination.Pardakht_isSyncing = source.Pardakht_isSyncing;
                destination.Pardakht_Syncing = source.Pardakht_Syncing;
                destination.Customer_isSyncing = source.Customer_isSyncing;
                destination.Customer_Syncing = source.Customer_Syncing;
                destination.Product_isSyncing = source.Product_isSyncing;
                destination.Product_Syncing = source.Product_Syncing;
                destination.Reception_isSyncing = source.Reception_isSyncing;
                destination.Reception_Syncing = source.Reception_Syncing;

                destination.Setting_Syncing = source.Setting_Syncing;
                destination.User_Syncing = source.User_Syncing;
                destination.HesabTree_Syncing = source.HesabTree_Syncing;
                destination.CustomerGroup_Syncing = source.CustomerGroup_Syncing;
                destination.CustomerTitle_Syncing = source.CustomerTitle_Syncing;
                destination.Visit_Syncing = source.Visit_Syncing;

                destination.ProductVahed_Syncing = source.ProductVahed_Syncing;
                destination.TafsilLevel_Syncing = source.TafsilLevel_Syncing;
                destination.ProductGroup_Syncing = source.ProductGroup_Syncing;
                destination.Depot_Syncing = source.Depot_Syncing;
                destination.Ticket_Syncing = source.Ticket_Syncing;
                destination.TicketDet_Syncing = source.TicketDet_Syncing;
                destination.TicketPart_Syncing = source.TicketPart_Syncing;
                destination.TicketStatus_Syncing = source.TicketStatus_Syncing;
                destination.Desc_Syncing = source.Desc_Syncing;
                destination.AghsatAshkhas_Syncing = source.AghsatAshkhas_Syncing;
                destination.AghsatShakhsi_Syncing = source.AghsatShakhsi_Syncing;

                destination.UserLog_Syncing = source.UserLog_Syncing;
                destination.Kol_Syncing = source.Kol_Syncing;
                destination.Moein_Syncing = source.Moein_Syncing;
                destination.Tafsil_Syncing = source.Tafsil_Syncing;
                destination.ProductAttribute_Syncing = source.ProductAttribute_Syncing;
                destination.PrdAnbarGardani_Syncing = source.PrdAnbarGardani_Syncing;
                // Sanad and Sanad_Syncing are stored timestamps, so these copies take effect.
                destination.Sanad = source.Sanad;
                destination.Sanad_Syncing = source.Sanad_Syncing;
            }
            catch (Exception ex)
            {
                // Logged and rethrown. Because the method is not async, the exception escapes the
                // call itself rather than being stored in a faulted task.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            // Reached only without an exception, and here destination is never null, since a null
            // one was replaced above.
            return Task.FromResult(destination);
        }

        /// <summary>
        /// Hands the sequence to MapperUtilities.MapListAsync with this instance as the mapper. The
        /// helper takes source before contextGuid, the reverse of this method's parameter order.
        /// </summary>
        public Task<List<SyncInformation>> MapListAsync(string contextGuid, IEnumerable<SyncInformation> source, List<SyncInformation> destination = null, string tranName = "", CancellationToken token = default)
        {
            return MapperUtilities.MapListAsync<SyncInformation, SyncInformation>(source, contextGuid, this, destination, tranName);
        }
        #region equatable
        /// <summary>
        /// Two pairs match when both are current (synced &gt;= update) or both are stale with the
        /// same sync time; update times matter only through that comparison. This mirrors the
        /// derived getters, comparing what they would report while treating any two "now" readings
        /// as equal. For example, (10:00, 09:00) vs (08:00, 07:00) are both current and match.
        /// (08:00, 09:00) vs (08:00, 12:00) are both stale with the same sync time and match.
        /// (08:00, 09:00) vs (07:00, 09:00) do not match.
        /// </summary>
        private static bool SameState(DateTime synced1, DateTime update1, DateTime synced2, DateTime update2)
        {
            bool current1 = synced1 >= update1;
            bool current2 = synced2 >= update2;
            // Once the current states agree, a current pair ends the check as a match; otherwise
            // both are stale and the sync times decide.
            return current1 == current2 && (current1 || synced1 == synced2);
        }

        /// <summary>
        /// Checks the pairs in turn and returns false at the first mismatch. Partition counts,
        /// flags, *_Syncing timestamps, Sanad, ClsPrdAnbarGardani and any pair not listed below do
        /// not affect the result. Two fresh instances are equal, because every pair starts at
        /// DateTime.MinValue on both sides and so counts as current.
        /// </summary>
        public bool Equals(SyncInformation other)
        {
            // other == null goes through the overloaded operator below. That operator spots the
            // null with ReferenceEquals and returns true without calling Equals, so this check
            // does not recurse.
            if (other == null)
            {
                return false;
            }

            if (!SameState(this.LastPriceSynced, this.LastPriceUpdate, other.LastPriceSynced, other.LastPriceUpdate))
            {
                return false;
            }

            if (!SameState(this.LastProductGroupSynced, this.LastProductGroupUpdate, other.LastProductGroupSynced, other.LastProductGroupUpdate))
            {
                return false;
            }

            if (!SameState(this.LastProductVahedSynced, this.LastProductVahedUpdate, other.LastProductVahedSynced, other.LastProductVahedUpdate))
            {
                return false;
            }

            if (!SameState(this.LastDepotSynced, this.LastDepotUpdate, other.LastDepotSynced, other.LastDepotUpdate))
            {
                return false;
            }

            if (!SameState(this.LastCustomerGroupSynced, this.LastCustomerGroupUpdate, other.LastCustomerGroupSynced, other.LastCustomerGroupUpdate))
            {
                return false;
            }

            if (!SameState(this.LastCustomerTitleSynced, this.LastCustomerTitleUpdate, other.LastCustomerTitleSynced, other.LastCustomerTitleUpdate))
            {
                return false;
            }

            if (!SameState(this.LastSettingSynced, this.LastSettingUpdate, other.LastSettingSynced, other.LastSettingUpdate))
            {
                return false;
            }

            if (!SameState(this.LastUserSynced, this.LastUserUpdate, other.LastUserSynced, other.LastUserUpdate))
            {
                return false;
            }

            if (!SameState(this.LastFileInfoSynced, this.LastFileInfoUpdate, other.LastFileInfoSynced, other.LastFileInfoUpdate))
            {
                return false;
            }

            if (!SameState(this.LastDeliverySynced, this.LastDeliveryUpdate, other.LastDeliverySynced, other.LastDeliveryUpdate))
            {
                return false;
            }

            if (!SameState(this.LastNewsSynced, this.LastNewsUpdate, other.LastNewsSynced, other.LastNewsUpdate))
            {
                return false;
            }

            if (!SameState(this.LastHyperLinkSynced, this.LastHyperLinkUpdate, other.LastHyperLinkSynced, other.LastHyperLinkUpdate))
            {
                return false;
            }

            if (!SameState(this.LastContactUsSynced, this.LastContactUsUpdate, other.LastContactUsSynced, other.LastContactUsUpdate))
            {
                return false;
            }

            if (!SameState(this.LastOrderSynced, this.LastOrderUpdate, other.LastOrderSynced, other.LastOrderUpdate))
            {
                return false;
            }

            if (!SameState(this.LastReceptionSynced, this.LastReceptionUpdate, other.LastReceptionSynced, other.LastReceptionUpdate))
            {
                return false;
            }

            if (!SameState(this.LastPardakhtSynced, this.LastPardakhtUpdate, other.LastPardakhtSynced, other.LastPardakhtUpdate))
            {
                return false;
            }

            if (!SameState(this.LastAghsatShakhsiSynced, this.LastAghsatShakhsiUpdate, other.LastAghsatShakhsiSynced, other.LastAghsatShakhsiUpdate))
            {
                return false;
            }

            if (!SameState(this.LastCallingLogSynced, this.LastCallingLogUpdate, other.LastCallingLogSynced, other.LastCallingLogUpdate))
            {
                return false;
            }

            if (!SameState(this.LastAghsatAshkhasSynced, this.LastAghsatAshkhasUpdate, other.LastAghsatAshkhasSynced, other.LastAghsatAshkhasUpdate))
            {
                return false;
            }

            if (!SameState(this.LastViewCheckMSynced, this.LastViewCheckMUpdate, other.LastViewCheckMSynced, other.LastViewCheckMUpdate))
            {
                return false;
            }

            if (!SameState(this.LastViewCheckShSynced, this.LastViewCheckShUpdate, other.LastViewCheckShSynced, other.LastViewCheckShUpdate))
            {
                return false;
            }

            if (!SameState(this.LastTafsilLevelSynced, this.LastTafsilLevelUpdate, other.LastTafsilLevelSynced, other.LastTafsilLevelUpdate))
            {
                return false;
            }

            if (!SameState(this.LastVisitSynced, this.LastVisitUpdate, other.LastVisitSynced, other.LastVisitUpdate))
            {
                return false;
            }

            if (!SameState(this.LastKolSynced, this.LastKolUpdate, other.LastKolSynced, other.LastKolUpdate))
            {
                return false;
            }

            if (!SameState(this.LastMoeinSynced, this.LastMoeinUpdate, other.LastMoeinSynced, other.LastMoeinUpdate))
            {
                return false;
            }

            if (!SameState(this.LastTafsilSynced, this.LastTafsilUpdate, other.LastTafsilSynced, other.LastTafsilUpdate))
            {
                return false;
            }

            if (!SameState(this.LastProductAttributeSynced, this.LastProductAttributeUpdate, other.LastProductAttributeSynced, other.LastProductAttributeUpdate))
            {
                return false;
            }

            if (!SameState(this.LastProductSynced, this.LastProductUpdate, other.LastProductSynced, other.LastProductUpdate))
            {
                return false;
            }

            if (!SameState(this.LastCustomerSynced, this.LastCustomerUpdate, other.LastCustomerSynced, other.LastCustomerUpdate))
            {
                return false;
            }

            if (!SameState(this.LastHesabTreeSynced, this.LastHesabTreeUpdate, other.LastHesabTreeSynced, other.LastHesabTreeUpdate))
            {
                return false;
            }

            if (!SameState(this.LastUserLogSynced, this.LastUserLogUpdate, other.LastUserLogSynced, other.LastUserLogUpdate))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Two nulls are equal, exactly one null is unequal, and otherwise Equals decides.
        /// ReferenceEquals is used for the null tests so that they do not re-enter this operator.
        /// </summary>
        public static bool operator ==(SyncInformation a, SyncInformation b)
        {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
                return true;
            }

            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return false;
            }

            return a.Equals(b);
        }

        /// <summary>
        /// Exact negation of == in every branch, using the same ReferenceEquals checks so a null
        /// operand never reaches Equals.
        /// </summary>
        public static bool operator !=(SyncInformation a, SyncInformation b)
        {
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
                return false;
            }

            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return true;
            }

            return !a.Equals(b);
        }
        #endregion
    }
}
