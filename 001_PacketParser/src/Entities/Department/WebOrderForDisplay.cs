/*
 * Extends an order with display data for one order, identified by its guid. It also holds the
 * department credentials that later API calls use. WeborderToDisplaYAdpter fetches the order
 * through HesabDariClient but returns only the call's status, leaving ret.value unset.
 * FillDisplayProperty builds one display row per item in ListKala and then loads the customer by
 * TafsilGuid, blocking on each call. The computed properties turn Source, the dates and the
 * customer into display text.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities.Department
{
    public partial class WebOrderForDisplay : WebOrder
    {
        private string DepUserNmae { get; set; } = "";
        private string DepPass { get; set; } = "";
        /// <summary>
        /// GetDetailOrder only appends to this list and never clears it, so each run of
        /// FillDisplayProperty adds another full set of rows.
        /// </summary>
        public List<WebOrderDetailForDisplay> lstOrderDetails = new List<WebOrderDetailForDisplay>();
        public WebOrderForDisplay(Guid _OrderGuid, string depUsername, string depPassword)
        {
            Guid = _OrderGuid;
            DepUserNmae = depUsername;
            DepPass = depPassword;
        }

        public async Task<ReturnedSaveFuncInfoWithValue<WebOrderForDisplay>> WeborderToDisplaYAdpter(CancellationToken token)
        {
            ReturnedSaveFuncInfoWithValue<WebOrderForDisplay> ret = new ReturnedSaveFuncInfoWithValue<WebOrderForDisplay>();
            try
            {
                var WebOrderRet = await DepartmentApiModel.HesabDariClient.GetOrderAsync<WebOrderForDisplay>(DepUserNmae, DepPass, Source, Guid, token);
                if (ret.AddReturnedValue(WebOrderRet).HasError) { return ret; }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// It returns quietly when the credentials are empty, when TafsilGuid is empty, or when
        /// cancellation was requested. Cancellation is checked only before and between the two
        /// steps, never while a step is running.
        /// </summary>
        public void FillDisplayProperty(CancellationToken token)
        {
            try
            {
                if (string.IsNullOrEmpty(DepUserNmae) || string.IsNullOrEmpty(DepPass)) { return; }
                if (TafsilGuid == Guid.Empty) { return; }
                if (token.IsCancellationRequested) { return; }

                GetDetailOrder();
                if (token.IsCancellationRequested) { return; }

                GetCustomer();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void GetDetailOrder()
        {
            try
            {
                // z numbers the rows from 0, giving 0, 1, 2 and so on, and each number becomes the
                // row's RowNumber. Each WebOrderDetailForDisplay constructor blocks on its own API
                // calls, so the rows are built one after another.
                short z = 0;
                foreach (var item in ListKala)
                {
                    lstOrderDetails.Add(new WebOrderDetailForDisplay(item, DepUserNmae, DepPass, Source, z++));
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void GetCustomer()
        {
            try
            {
                // Blocks on the customer lookup through Task.Run. If the lookup has an error,
                // OrderCus keeps its previous value.
                var res = Task.Run(() => CustomerClient.GetCustomerAsync(TafsilGuid, DepUserNmae, Source, DepPass)).GetAwaiter().GetResult();
                if (!res.HasError)
                    OrderCus = res.value?.Data;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public WebCus OrderCus { get; set; }

        public string SourceFa => Utilities.GetDisplay(Source);

        /// <summary>
        /// Converted on every read from the DeliveryDate value. DateInsertSh works the same way
        /// from DateSabt.
        /// </summary>
        public string DeliveryDateSh => Calendar.MiladiToCalture(DeliveryDate);

        public string DateInsertSh => Calendar.MiladiToCalture(DateSabt);

        public short DepID { get; set; }

        /// <summary>
        /// Gives an empty string until a customer has been loaded into OrderCus.
        /// </summary>
        public string CustomerName => OrderCus?.FullName ?? "";


    }
}
