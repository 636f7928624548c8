/*
 * Asks the department API to reset the delivery status of one entity, identified by its Guid,
 * entity part and department id. Unlike the other clients, the shared DepClient credentials travel
 * in the parameter dictionary rather than as separate helper arguments, and no source is passed.
 */
using Newtonsoft.Json;

using PacketParser.BusinessLayer;
using PacketParser.Entities;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.DepartmentApiModel
{
    public class DeliveryClient
    {
        /// <summary>
        /// The part is sent as its numeric short value, so an EntityPart member with value 3
        /// becomes "3". The server's ReturnedSaveFuncInfo reply is merged into ret with DepError,
        /// and exceptions are logged and recorded rather than thrown.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ResetDelivery(Guid pGuid, EntityPart Ppart, short pDepId ,CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                var Par = new Dictionary<string, string> {
                      { "UserName", DepClient.UserName},
                    {"Password", DepClient.Pass},
                    { "Guid", pGuid.ToString() } ,
                    { "part", ((short)Ppart).ToString() } ,
                     { "DepID", pDepId.ToString() } ,
                    };
                 ret.AddReturnedValue(await HttpHelpers.GetFromApi<ReturnedSaveFuncInfo>(
                    HttpHelpers.ApiUrl+ "Department/Delivery/DeliveryResetSatus", token, 3, Par)
                              ,ReturnedState.DepError );

                
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }
    }
}
