/*
 * One spreadsheet row as a list of fields, together with the sheet's column names and the master
 * whose field mappings it reads. The form uses it to supply grid cell values and to work out
 * column headers from the current mappings.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FormCustom.Excel
{
    public class ExcellRecord
    {
        public List<ExcellRecordField> Fields { get; set; } = new List<ExcellRecordField>();

        public ExcellRecord(IExcellMaster dal, List<string> lstHeaders)
        {
            Dal = dal;
            HeaderList = lstHeaders;
        }

        public List<string> HeaderList { get; set; }
        public IExcellMaster Dal { get; private set; }

        /// <summary>
        /// Holds the last result returned by a mapped property's SetValueAsync, and is passed on as
        /// the item to the next mapped field.
        /// </summary>
        public object Value { get; internal set; }
        /// <summary>
        /// A null field or a null value becomes an empty string, so each grid row has one cell per
        /// field.
        /// </summary>
        public List<string> ItemsForBing2Grid => Fields?.Select(p => p?.value ?? "")?.ToList();

        /// <summary>
        /// The field at position n (starting from 1) is given the PropertyName of the field mapped
        /// to column n, or otherwise HeaderList[n-1]; with headers [A,B,C] and nothing mapped, the
        /// three fields produce [A,B,C].
        /// </summary>
        public List<string> Headers(int? colIndex = null)
        {
            var res = new List<string>();
            try
            {
                var index = 0;
                if (Fields != null && Fields.Any())
                {
                    foreach (var field in Fields)
                    {
                        index++;
                        var pr = Dal?.Filds?.FirstOrDefault(p => p?.RowIndex == index);
                        if (pr != null && colIndex != null && index == colIndex)
                            res.Add(pr.PropertyName);
                        else
                        {
                            if (string.IsNullOrEmpty(pr?.PropertyName))
                                res.Add(HeaderList[index - 1] ?? "");
                            else
                                res.Add(pr.PropertyName);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return res;
        }

    }
}
