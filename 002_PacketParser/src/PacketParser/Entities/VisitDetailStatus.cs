namespace PacketParser.Entities
{
    public enum VisitDetailStatus
    {
        /// <summary>نامشخص</summary>
        Unknown = 0,

        /// <summary>ویزیت در آینده</summary>
        Future = 1,

        /// <summary>سفارش</summary>
        Ordered = 2,

        /// <summary>برگشت</summary>
        ReturnAgain = 3,

        /// <summary>انتقال مشتری</summary>
        CustomerMoved = 4,

        /// <summary>تعطیلی مشتری</summary>
        CustomerClosed = 5,

        /// <summary>عدم ظرفیت مخزن</summary>
        InventoryFull = 6,

        /// <summary>سایر</summary>
        Other = 30
    }
}
