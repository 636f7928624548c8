/*
 * Line-oriented text file helpers that report their outcome in ReturnedSaveFuncInfo results
 * instead of throwing. Read, WriteAsync and AppendAsync first call Exsist and stop with a
 * not-found error when the file is missing, so none of them creates a file. CrerateNewAsync is the
 * only method that creates one, and it refuses a file that already exists. Each list item is
 * written as one line in UTF-8. The async methods do their file work synchronously and return an
 * already completed task.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace PacketParser.IO
{
    public class CsvFile
    {

        /// <summary>
        /// When the file is missing, the result holds the error and an empty list; otherwise each
        /// line of the file becomes one list entry with its line terminator removed.
        /// </summary>
        public static ReturnedSaveFuncInfoWithValue<List<string>> Read(string file_name)
        {
            ReturnedSaveFuncInfoWithValue<List<string>> ret = new ReturnedSaveFuncInfoWithValue<List<string>>();
            ret.value = new List<string>();
            try
            {
                ret.AddReturnedValue(Exsist(file_name));
                if (ret.HasError)
                {
                    return ret;
                }
                ret.value = System.IO.File.ReadAllLines(file_name)?.ToList();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Replaces the whole content of an existing file, so a list of three strings leaves a file
        /// of exactly three lines; a missing file is an error and is not created.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> WriteAsync(string fileName, List<string> lst)
        {
            ReturnedSaveFuncInfoWithValue<bool> ret = new ReturnedSaveFuncInfoWithValue<bool>();
            try
            {
                ret.AddReturnedValue(Exsist(fileName));
                if (ret.HasError)
                {
                    return ret;
                }
                // Encoding.UTF8 makes WriteAllLines put a byte order mark at the start of the
                // file.
                System.IO.File.WriteAllLines(fileName, lst, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Adds lines after the existing content. Because FileMode.Append starts the stream at the
        /// end, the UTF-8 byte order mark is written only when the existing file is empty.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> AppendAsync(string fileName, List<string> lst)
        {
            ReturnedSaveFuncInfoWithValue<bool> ret = new ReturnedSaveFuncInfoWithValue<bool>();
            try
            {
                ret.AddReturnedValue(Exsist(fileName));
                if (ret.HasError)
                {
                    return ret;
                }
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(new System.IO.FileStream(fileName, System.IO.FileMode.Append), Encoding.UTF8))
                {
                    foreach (string item in lst)
                    {
                        writer.WriteLine(item);
                    }
                    // Flush then Close push the buffered text to disk before the using block
                    // disposes the writer.
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Unlike the other methods, an existing file is reported by throwing before the try block,
        /// so callers must catch it. If the file appears between that check and the open,
        /// FileMode.CreateNew throws an IOException, which is logged and returned in the result
        /// instead.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> CrerateNewAsync(string fileName, List<string> lst)
        {
            if (System.IO.File.Exists(fileName))
            {
                throw new Exception(fileName + " already exists. cannot createNew");
            }
            ReturnedSaveFuncInfoWithValue<bool> ret = new ReturnedSaveFuncInfoWithValue<bool>();
            try
            {
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(new System.IO.FileStream(fileName, System.IO.FileMode.CreateNew), Encoding.UTF8))
                {
                    foreach (string item in lst)
                    {
                        writer.WriteLine(item);
                    }
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Reports an absent file as an error result and does not throw; File.Exists also returns
        /// false for null, empty or inaccessible paths, so those give the same not-found error.
        /// </summary>
        public static ReturnedSaveFuncInfo Exsist(string fileName)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    ret.AddError(EnSystem.Web, $"File({fileName}) Not Found", nameof(fileName));
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// Deleting a missing file is reported as an error rather than treated as success, and the
        /// error text does not name the file.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> Delete(string fileName)
        {
            ReturnedSaveFuncInfoWithValue<bool> ret = new ReturnedSaveFuncInfoWithValue<bool>();
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
                else
                {
                    ret.AddError(EnSystem.Web, $"File Not Found");
                    return ret;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
    }
}
