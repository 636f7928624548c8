/*
 * Product unit model implementing IPrdVahed. Its only logic fills TaxName at construction by
 * looking up the given Guid in the TaxUnits setting's UnitList and copying the matching unit's
 * Name. TaxName has a private setter, so this lookup is the only way it is set.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Settings.Accounting;
using System;
using System.Linq;

namespace PacketParser.BusinessLayer.Models
{
    public class ProductVahedModel : IPrdVahed
    {
        public Guid Guid { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public string TaxName { get; private set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public bool DecimalSales { get; set; }
        public Guid? TaxUnitGuid { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }

        public ProductVahedModel(TaxUnits setting, Guid? guid)
        {
            LoadTaxName(setting, guid);
        }

        private void LoadTaxName(TaxUnits setting, Guid? guid)
        {
            try
            {
                // A null Guid becomes Guid.Empty here, so both null and empty return at once and
                // leave TaxName null.
                if ((guid ?? Guid.Empty) == Guid.Empty)
                    return;

                // A null setting, a null UnitList or an empty list also leaves TaxName null.
                if (!(setting?.UnitList?.Any() ?? false))
                    return;


                // If two units share the Guid, SingleOrDefault throws. The catch logs the
                // exception and TaxName stays null.
                var item = setting.UnitList.SingleOrDefault(q => q.Guid == guid.Value);
                if (item == null)
                    return;
                TaxName = item.Name;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, ex.Message);
            }
        }
    }
}
