namespace PacketParser.Entities
{
    public enum VisitTourStatus
    {
        /// <summary>نامشخص</summary>
        Unknown = 0,

        /// <summary>ویزیت آینده</summary>
        FutureVisit = 1,

        /// <summary>ویزیتور آغاز کرده</summary>
        VisitorStarted = 2,

        /// <summary>ویزیتور تمام کرده</summary>
        VisitorFinished = 3,

        /// <summary>مدیر بستهشده</summary>
        AdminClosed = 15
    }
}
