/*
 * Reads a text file into a list with one entry per line and writes a list back the same way,
 * reporting failures through the returned result object and the shared error log instead of
 * throwing.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace PacketParser.Files
{
    public class CsvManager
    {
        public static async Task<ReturnedSaveFuncInfoWithValue<List<string>>> ReadFromCvs(string file_name)
        {
            List<string> lst = new List<string>();
            ReturnedSaveFuncInfoWithValue<List<string>> ret = new ReturnedSaveFuncInfoWithValue<List<string>>();
            try
            {
                // A missing file is not an error: value is never assigned and nothing is added to
                // the result.
                if (File.Exists(file_name))
                {
                    using (StreamReader sr = new StreamReader(file_name))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            lst.Add(line);
                        }
                        ret.value = lst;
                        sr.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            return ret;
        }

        public static async Task<ReturnedSaveFuncInfo> WritetoCvs(string file_name, List<string> lst)
        {

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // FileMode.Create truncates an existing file, so the file ends up holding exactly
                // the given lines; an empty list leaves an empty file.
                using (StreamWriter w = new StreamWriter(new FileStream(file_name, FileMode.Create)))
                {
                    foreach (var item in lst)
                    {
                        w.WriteLine(item);
                    }
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception exp)
            {
                // A null list or an unwritable path lands here; the exception is logged and
                // attached to the result.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            return ret;
        }
    }
}
