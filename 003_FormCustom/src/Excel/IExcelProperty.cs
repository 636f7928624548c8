/*
 * A target field that a spreadsheet column can be mapped to. Values are passed in as text.
 */
using PacketParser.BusinessLayer;
using System.Threading.Tasks;

namespace FormCustom.Excel
{
    public interface IExcelProperty
    {
        string PropertyEnName { get; set; }
        string PropertyName { get; set; }
        /// <summary>
        /// 1-based sheet column this field is mapped to, or 0 when unmapped.
        /// </summary>
        int RowIndex { get; set; }
        Task<ReturnedSaveFuncInfoWithValue<object>> SetValueAsync(object item, string value);
        Task<ReturnedSaveFuncInfo> CheckValidationAsync(string value);
    }

}
