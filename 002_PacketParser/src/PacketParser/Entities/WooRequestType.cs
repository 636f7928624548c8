namespace PacketParser.Entities
{
    public enum WooRequestType
    {
        /// <summary>دیدن مشتری</summary>
        ReciveCustomer = 0,
        ///<summary>ثبت سفارش</summary>
        Order = 1,
        /// <summary>حذف مشتری</summary>
        DeleteCustomer = 2,
    }
}
