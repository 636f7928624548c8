using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities.Accounting
{
    /// <summary>
    /// The data access that GardeshHesab and GardeshTafsil are given to load the turnover rows and
    /// look up the product, unit, account, user and document behind a row.
    /// </summary>
    public interface IDalTurnover
    {
        Task<ReturnedSaveFuncInfoWithValue<List<GardeshTafsil>>> GetAllAsync(string contextGuid, GardeshTafsiliFilter filter, EnSystem system);

        Task<IProduct> GetProductAsync(short depId, Guid productGuid);

        IPrdVahed GetPrdVahed(short depId, Guid vahedGuid);

        ITafsil GetTafsil(short depId, Guid tafsilGuid);

        string GetUserAccName(short depId, Guid userGuid);

        Task<ISanadPrint> GetSanadPrintAsync(Guid asGuid, Document asType);
    }
}
