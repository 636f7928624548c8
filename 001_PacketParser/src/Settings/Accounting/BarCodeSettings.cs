/*
 * Holds the barcode lists and the alarm flags for barcodes that are undefined or have no price.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PacketParser.Settings.Accounting
{
    public class BarCodeSettings
    {
        List<TotalBarcodes> totalBarcodes;

        /// <summary>
        /// The getter returns a shallow copy, so adding to or removing from the result leaves the
        /// stored list unchanged; null stays null. The setter keeps the caller's reference.
        /// </summary>
        public List<TotalBarcodes> TotalBarcodes
        {
            get
            {
                if (totalBarcodes == null)
                    return null;
                return totalBarcodes.ToList();
            }
            set { totalBarcodes = value; }
        }

        List<OffLineBarCodes> offLineBarcodes;

        /// <summary>
        /// Same copy-on-read behaviour as TotalBarcodes.
        /// </summary>
        public List<OffLineBarCodes> OffLineBarcodes
        {
            get
            {
                if (offLineBarcodes == null)
                    return null;
                return offLineBarcodes.ToList();
            }
            set { offLineBarcodes = value; }
        }

        [Obsolete("حذف شده")]
        public bool BarcodeEnableNEW { get; set; }

        public bool BarcodeAlarmIfNotDefined { get; set; }

        [DefaultValue(true)]
        public bool BarcodeAlarmIfWithOutPrice { get; set; } = true;
    }
}
