/*
 * A single cell value that knows its column number, and when that column is mapped it passes each
 * new value through the mapped property. The property is looked up again on every access, so
 * changing a mapping takes effect on the next assignment.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Linq;

namespace FormCustom.Excel
{
    public class ExcellRecordField
    {
        public ExcellRecordField(IExcellMaster dal, int index, ExcellRecord record)
        {
            try
            {
                Dal = dal;
                Index = index;
                Record = record;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public ExcellRecord Record { get; set; }
        public IExcellMaster Dal { get; private set; }
        public int Index { get; private set; }
        public IExcelProperty Property => Dal?.Filds?.FirstOrDefault(p => p.RowIndex == Index);

        private string value1;
        public string value
        {
            get => value1;
            set
            {
                try
                {
                    // Assigning the same value again does nothing, so SetValueAsync is not called
                    // twice.
                    if (value1 == value) return;
                    value1 = value;
                    if (Property != null)
                        Record.Value = Nito.AsyncEx.AsyncContext.Run(() => Property.SetValueAsync(Record.Value, value));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }

}
