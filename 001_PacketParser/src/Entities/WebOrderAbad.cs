/*
 * Links an invoice, by RefrencedGuid, and one of its rows, by DetailGuid, to a list of WebAbad
 * items. Status defaults to true, and ListAbad never returns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    /// <summary>
    /// ارتباط فاکتور و انبارها
    /// </summary>
    public class WebOrderAbad : IOrderAbad
    {
        /// <summary>
        /// نوع سند فروش و خرید
        /// </summary>
        public Document OrderType { get; set; }

        /// <summary>
        /// شماره گوذی سطر فاکتور که به عنوان سابقه از آن در انبار استفاده خواهد شد
        /// </summary>
        public Guid DetailGuid { get; set; }

        /// <summary>
        /// شماره گوذی فاکتور که به عنوان سابقه از آن در انبار استفاده خواهد شد
        /// </summary>
        public Guid RefrencedGuid { get; set; }

        public ShapeInfo ShapeInfo { get; set; }

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        /// <summary>
        /// شناسه مرجع
        /// </summary>
        [Obsolete]
        public int RefrencedID { get; set; }


        private List<WebAbad> _detList;
        public List<WebAbad> ListAbad 
        { 
            get
            {
                // Each read drops null items and turns a null list into an empty one, then stores
                // the result back. Every get therefore returns a new list instance, and a
                // reference taken earlier no longer sees later changes.
                _detList = _detList?.Where(p => p != null).ToList() ?? new List<WebAbad>();
                return _detList;
            }
            set => _detList = value;
        }

        /// <summary>
        /// پاک نشده
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}
