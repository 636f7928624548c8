/*
 * Holds a user's product search switches and keeps in-memory caches keyed by product Guid.
 * LastVahedPrdGuidDic remembers one Guid per product and document type. SetLastVahedGUId stores
 * that Guid under a key built by GenerateKey, and GetLastVahedGUId reads it back, using Guid.Empty
 * as the miss value.
 */
using PacketParser.Entities;
using PacketParser.Settings.Accounting.UserSettings.Model;
using System;
using System.Collections.Concurrent;
using System.Xml.Serialization;
namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserProductSettings
    {
        public bool SrchByDescription { get; set; }

        public bool SrchByName { get; set; } = true;

        public bool SrchByCode { get; set; } = true;

        public bool SrchByTechnical1 { get; set; }
        public bool SrchByTechnical2 { get; set; }
        public bool SrchByTechnical3 { get; set; }
        public bool SrchByTechnical4 { get; set; }
        public bool SrchByTechnical5 { get; set; }
        public bool SrchByTechnical6 { get; set; }
        public bool SrchByTechnical7 { get; set; }
        public bool SrchByTechnical8 { get; set; }

        public ProductSort ProductSort { get; set; }

        public ProductSearchOption ProductSearchOption { get; set; }

        public SearchLocation ProductSearchLocation { get; set; }


        /// <summary>
        /// XmlIgnore keeps these dictionaries out of XML serialization, so each starts empty on a
        /// new or deserialized instance.
        /// </summary>
        [XmlIgnore]
        public ConcurrentDictionary<Guid, ProductSetSellPrices> SellPricesDic = new ConcurrentDictionary<Guid, ProductSetSellPrices>();

        [XmlIgnore]
        public ConcurrentDictionary<Guid, ProductSetSellPricesIncrease> SellPricesIncreaseDic = new ConcurrentDictionary<Guid, ProductSetSellPricesIncrease>();


        [XmlIgnore]
        public ConcurrentDictionary<string, Guid> LastVahedPrdGuidDic = new ConcurrentDictionary<string, Guid>();

        /// <summary>
        /// The Guid formats as 36 characters, followed by the document type's short value; for
        /// example, a type of 3 appends "3", and the fixed Guid width keeps keys for different
        /// types distinct.
        /// </summary>
        string GenerateKey(Guid ProductsGuid, Document Type)
        {
            return string.Format("{0}{1}", ProductsGuid, (short)Type);
        }

        public Guid GetLastVahedGUId(Guid ProductsGuid, Document Type)
        {
            using (JaegerMonitor meter = new JaegerMonitor())
            {
                try
                {
                    var key = GenerateKey(ProductsGuid, Type);
                    // A missing key yields Guid.Empty, the same value returned on an exception, so
                    // callers cannot tell a miss from an error.
                    if (LastVahedPrdGuidDic.TryGetValue(key, out Guid VaheGuid))
                    {
                        return VaheGuid;
                    }
                    else
                    {
                        return Guid.Empty;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return Guid.Empty;
                }
            }
        }
        public void SetLastVahedGUId(Guid ProductsGuid, Document Type, Guid VaheGuid)
        {
            using (JaegerMonitor meter = new JaegerMonitor())
            {
                try
                {
                    var key = GenerateKey(ProductsGuid, Type);
                    // TryAdd refuses an existing key, so removing first lets a new value replace
                    // an older one.
                    LastVahedPrdGuidDic.TryRemove(key, out Guid k);
                    LastVahedPrdGuidDic.TryAdd(key, VaheGuid);
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed; the caller gets no signal that the value
                    // was not stored.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }
}
