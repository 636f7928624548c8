/*
 * Request body that DepClient.DepObjectsDisposed posts to Department/DepObjectsDispose. UserName,
 * Password and Id identify the department. Each boolean flag names a kind of the department's data
 * to delete, and DeleteDepartment names the department itself.
 */
namespace PacketParser.DepartmentApiModel
{
    public class DepObjectsDisposeModel
    {
        /// <summary>
        /// The credentials travel in the body, not as headers as in DepClient's GET calls.
        /// </summary>
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Id is a short, matching the short department ids used by SetTafsilGuid and GetDepFiles.
        /// </summary>
        public short Id { get; set; }
        public bool DeleteAllReception { get; set; }
        public bool DeleteAllPardakht { get; set; }
        public bool DeleteAllFactor { get; set; }
        public bool DeleteAllPrd { get; set; }
        public bool DeleteAllCus { get; set; }
        public bool DeleteAllSanad { get; set; }
        public bool DeleteAllUser { get; set; }
        public bool DeleteAllTafsil { get; set; }
        public bool DeleteAllMoien { get; set; }
        public bool DeleteAllTafsilLevel { get; set; }
        public bool DeleteAllHayperLink { get; set; }
        public bool DeleteAllAnbar { get; set; }
        public bool DeleteAllCusTitle { get; set; }
        public bool DeleteAllTicket { get; set; }
        public bool DeleteAllCallLog { get; set; }
        public bool DeleteAllCusGroup { get; set; }
        public bool DeleteAllLastPrice { get; set; }
        public bool DeletePrdVahed { get; set; }
        public bool DeleteAllPrdGroup { get; set; }
        public bool DeleteAllHesabKol { get; set; }
        public bool DeleteAllFile { get; set; }
        public bool DeleteAllContactUs { get; set; }
        public bool DeleteAllAttendance { get; set; }
        public bool DeleteAllDelivery { get; set; }
        public bool DeleteAllNews { get; set; }
        public bool DeleteDepartment { get; set; }
        public bool DeleteAllChequeM { get; set; }
        public bool DeleteAllChequeSh { get; set; }
    }
}
