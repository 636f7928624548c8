using PacketParser.BusinessLayer;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FormCustom.Excel
{
    /// <summary>
    /// Supplies the records and the mappable fields; the form fills Records.
    /// </summary>
    public interface IExcellMaster
    {
        List<ExcellRecord> Records { get; set; }
        /// <summary>
        /// Also sets the context-menu items and the column mappings.
        /// </summary>
        List<IExcelProperty> Filds { get; set; }
        Task<ReturnedSaveFuncInfo> SaveAsync();
    }
}
