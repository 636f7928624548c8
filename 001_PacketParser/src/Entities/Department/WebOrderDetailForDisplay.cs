/*
 * Extends an order detail with display fields. The constructor copies price, quantity, discount
 * and description from a parent detail. It then blocks while it looks up the product and the depot
 * through the API clients, filling Product, ProductName and ID, then Depot and DepotName. A
 * failure is logged or added to a status object that the constructor does not keep, so a failed
 * lookup just leaves those fields at their defaults.
 */
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using System;
using System.Threading.Tasks;

namespace PacketParser.Entities.Department
{
    public partial class WebOrderDetailForDisplay : WebOrderDetail
    {
        /// <summary>
        /// When Parent is null, the constructor returns at once and leaves every field at its
        /// default, ParentOrder included. RowNumber becomes ID only if the product lookup succeeds.
        /// </summary>
        public WebOrderDetailForDisplay(WebOrderDetail Parent, string depUserName, string DepPassword, ENSource source, short RowNumber)
        {
            try
            {
                if (Parent == null) { return; }
                ParentOrder = Parent;
                Price = ParentOrder?.Price ?? decimal.Zero;
                Quantity = ParentOrder?.Quantity ?? decimal.Zero;
                Discount = ParentOrder?.Discount ?? decimal.Zero;
                Description = ParentOrder?.Description ?? "";
                GetKalaDepot(depUserName, DepPassword, source, RowNumber);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public WebOrderDetail ParentOrder { get; set; }

        public WebProduct Product { get; set; }

        public WebDepot Depot { get; set; }

        public string DepotName { get; set; }

        private ReturnedSaveFuncInfo GetKalaDepot(string depUserName, string DepPassword, ENSource source, short _ID)
        {
            // Task.Run runs the async lookup on the thread pool, and GetResult blocks until it
            // ends. As a result, the constructor returns only after both API calls have finished.
            return Task.Run(() => GetKalaDepotAsync(depUserName, DepPassword, source, _ID)).GetAwaiter().GetResult();
        }

        private async Task<ReturnedSaveFuncInfo> GetKalaDepotAsync(string depUserName, string DepPassword, ENSource source, short _ID)
        {
            ReturnedSaveFuncInfo returned = new ReturnedSaveFuncInfo();
            try
            {
                // A product lookup is made only for a guid that is neither null nor Guid.Empty.
                // Otherwise Product, ProductName and ID keep their defaults.
                if (ParentOrder?.ProductGuid != null && ParentOrder?.ProductGuid != Guid.Empty)
                {
                    var returnedPro = (await DepartmentApiModel.ProductClient.GetProductAsync(depUserName, DepPassword, source, ParentOrder.ProductGuid, default));
                    if (!returnedPro.HasError)
                    {
                        Product = returnedPro.value;
                        ProductName = Product?.Name ?? "";
                        ID = _ID;
                    }
                    else
                    {
                        returned.AddReturnedValue(returnedPro);
                    }
                }

                // The depot lookup runs whatever the product outcome was, so errors from both
                // calls can build up in returned.
                if (ParentOrder?.DepotGuid != null && ParentOrder?.DepotGuid != Guid.Empty)
                {
                    var returnedDep = (await DepartmentApiModel.DepotClient.GetDepotAsync(depUserName, DepPassword, source, ParentOrder.DepotGuid, default));
                    if (!returnedDep.HasError)
                    {
                        Depot = returnedDep.value;
                        DepotName = Depot?.Name ?? "";
                    }
                    else
                    {
                        returned.AddReturnedValue(returnedDep);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                returned.AddReturnedValue(ex);
            }

            return returned;
        }

    }
}
