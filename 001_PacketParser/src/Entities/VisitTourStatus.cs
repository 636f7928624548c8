/*
 * Tour states counted from 0 to 3, then AdminClosed is fixed at 15, so states inserted before it
 * do not shift its value.
 */
namespace PacketParser.Entities
{
    public enum VisitTourStatus : short
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("تور آینده")]
        FutureVisit,
        [PersianName("شروع ویزیتور")]
        VisitorStarted,
        [PersianName("پایان ویزیتور")]
        VisitorFinished,
        [PersianName("بستن مدیریت")]
        AdminClosed = 15,
    }
}
