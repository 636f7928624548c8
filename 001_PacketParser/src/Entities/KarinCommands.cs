/*
 * Lists device command codes as short values, each labelled by a PersianName attribute, most in
 * English. Codes are grouped by range rather than by declaration order: 5 to 11 for memory barcode
 * and PLU records, 99 to 108 for clock, display and settings, 200 to 206 for receipts, and 250 to
 * 255 for port, baud rate and mode changes. Reordering the declarations leaves every code
 * unchanged. A new member needs an unused number.
 */
namespace PacketParser.Entities
{

    public enum KarinCommands : short
    {
        /// <summary>
        /// It is declared first but numbered 206, the top of the 200 to 206 receipt range.
        /// </summary>
        [PersianName("دریافت فاکتور خوانده نشده")]
        GetUnReadFactorsFromScale = 206,
        [PersianName("نوشتن حافظه PLU")]
        WritePlu = 7,
        /// <summary>
        /// ScaleMode (255) and ReturnToScaleMode (252) are distinct codes. Per the labels,
        /// CommunicationMode (254) halts normal operations and ReturnToScaleMode resumes them.
        /// </summary>
        [PersianName("رفتن به حالت ترازو")]
        ScaleMode = 255,
        [PersianName("Halt normal operations and enter to communication mode")]
        CommunicationMode = 254,
        [PersianName("Exit communication mode and resume normal operations")]
        ReturnToScaleMode = 252,
        [PersianName("Set Baud Rate")]
        SetBaudRate = 253,
        [PersianName("Set Port Function & Peripheral Device")]
        SetPort = 251,
        [PersianName("Set “Receipt Data” on port after closing a Receipt")]
        SetReceptData = 250,
        [PersianName("Read Receipt Data from one Address")]
        ReadReceiptDatafromOneAddress = 200,
        [PersianName("Read Next Receipt Address Counter value where next Receipt Data will be stored")]
        ReadNextReceptAddress = 201,
        [PersianName("Read recent N*Receipt Data")]
        ReadRecentData = 202,
        [PersianName("Read/Erase the “Daily Total” value")]
        ReadOrEraseDailyTotalValue = 203,
        [PersianName("Set/Clear fetch-byte of an addressed Receipt to check whether it has been fetched or not at a later time in the future")]
        SetOrClearReceipt = 204,
        [PersianName("Read multiple receipts which haven’t been fetched yet")]
        ReadReceiptNotReceive = 205,
        [PersianName("Read Display [Weight][Unit Price][Total Price]")]
        ReadDisplay = 100,
        [PersianName("Read RTC ( Real Time Clock) Time & Date")]
        ReadScaleTime = 101,
        [PersianName("Write/Read Access Password")]
        AccessPassword = 102,
        [PersianName("Read Scale Master Serial Number")]
        ReadScaleSerialNumber = 103,
        [PersianName("Read Receipt Texts")]
        ReadReceiptTexts = 104,
        [PersianName("Write Receipt Texts")]
        WriteReceiptTexts = 105,
        /// <summary>
        /// One code covers both reading and writing the barcode ID, as AccessPassword does for the
        /// password.
        /// </summary>
        [PersianName("Read/Write Barcode ID")]
        ReadBarcode = 106,
        [PersianName("Set Memory Flush State (روزانھ فروش حذف حالت تعیین)")]
        SetMemoryFlushState = 107,
        [PersianName("Read Weight Continuous")]
        ReadWeightContinuous = 108,
        [PersianName("Write Memory Barcode(EAN13)")]
        WriteMemoryBarcode = 5,
        [PersianName("Read Memory Barcode(EAN13)")]
        ReadMemoryBarcode = 6,
        [PersianName("Read a PLU Memory [Price][Name][Entity][Product Code][Barcode]")]
        ReadPLUMemory = 8,
        [PersianName("Read N*PLU Memory Records [Price][Name][Entity][Product Code][Barcode]")]
        ReadSpeceficPLUMemory = 9,
        [PersianName("Clear One Addressed Memory Record")]
        ClearAddressOnMemory = 10,
        /// <summary>
        /// Per its label, a reply of 0 means no blank memory was found, so 0 never names a found
        /// address.
        /// </summary>
        [PersianName("Find the first blank memory and send its address. Otherwise send 0 means that no blank is found.")]
        FindFirstBlankMemory = 11,
        [PersianName("Write Real Time Clock (RTC) Time & Date")]
        WriteTimeOnScale = 99
    }
}
