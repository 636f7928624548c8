/*
 * Categories stored as short values 0 to 19, whose PersianName labels repeat the member names.
 * They run from connection, order, GPS and product through backup, exception, sell and customer,
 * up to Reception at 19.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnGroup : short
    {
        /// <summary>
        /// None is 1 and Connection is 0, so default(EnGroup) and any zero-filled value read as
        /// Connection, not None.
        /// </summary>
        [PersianName("None")]
        None=1,

        [PersianName("Connection")]
        Connection = 0,

        [PersianName("Order")]
        Order = 2,

        [PersianName("CalleId")]
        CalleId = 3,
      
        [PersianName("Gps")]
        Gps = 4,

        [PersianName("Product")]
        Product = 5,

        [PersianName("Lk")]
        Lk = 6,

        [PersianName("Backup")]
        Backup = 7,

        [PersianName("Exception")]
        Exception = 8,

        [PersianName("InternetUpdater")]
        InternetUpdater = 9,

        [PersianName("Sell")]
        Sell = 10,

        [PersianName("Customer")]
        Customer = 11,

        [PersianName("scaleTcp")]
        scaleTcp = 12,

        [PersianName("File")]
        File = 13,

        [PersianName("SqlContextMonitor")]
        SqlContextMonitor = 14,

        /// <summary>
        /// Trace, Debug, Warning and Information take 15 to 18, after the subject groups, and
        /// Reception follows at 19.
        /// </summary>
        [PersianName("Trace")]
        Trace = 15,

        [PersianName("Debug")]
        Debug = 16,

        [PersianName("Warning")]
        Warning = 17,

        [PersianName("Information")]
        Information = 18,

        [PersianName("Reception")]
        Reception = 19,
    }
}
