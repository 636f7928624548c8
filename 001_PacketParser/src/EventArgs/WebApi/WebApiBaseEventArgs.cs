/*
 * Generic web API request arguments: credentials, a source, a device id, paging and a typed key.
 * The two extension methods convert between a typed form and an object-keyed form by copying every
 * field except the key. They log any exception and still return the partly filled result.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.EventArgs.WebApi
{
    public class WebApiBaseEventArgs<T>
    {
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public ENSource ENSource { get; set; }
        public long AndroidIme { get; set; }
        public short CountInPage { get; set; }
        public short Pages { get; set; }
        public T Key { get; set; }

        public WebApiBaseEventArgs()
        {

        }
        /// <summary>
        /// The defaults ask for page 1 of 100 items from the Accounting source, with device id 0.
        /// </summary>
        public WebApiBaseEventArgs(T key, string userName, string password, ENSource eNSource = ENSource.Accounting, long androidIme = 0, short countInPage = 100, short pages = 1)
        {
            try
            {
                UserName = userName;
                PassWord = password;
                Key = key;
                ENSource = eNSource;
                AndroidIme = androidIme;
                CountInPage = countInPage;
                Pages = pages;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
    public static class WebApiBaseEventArgsExtiontion
    {
        /// <summary>
        /// For example, a WebApiBaseEventArgs&lt;Guid&gt; becomes a
        /// WebApiBaseEventArgs&lt;object&gt; with the same credentials and paging but a null Key,
        /// so the key is dropped rather than boxed. A null item throws on the first read, which is
        /// logged, and a blank result comes back.
        /// </summary>
        public static WebApiBaseEventArgs<object> CastToNoKey<T>(this WebApiBaseEventArgs<T> item)
        {
            WebApiBaseEventArgs<object> result = new WebApiBaseEventArgs<object>();
            try
            {
                result.UserName = item.UserName;
                result.PassWord = item.PassWord;
                result.Key = null;
                result.ENSource = item.ENSource;
                result.AndroidIme = item.AndroidIme;
                result.CountInPage = item.CountInPage;
                result.Pages = item.Pages;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);

            }
            return result;
        }
        /// <summary>
        /// The object key is not carried over, so the result's Key stays default(T), for example 0
        /// for int or null for a reference type.
        /// </summary>
        public static WebApiBaseEventArgs<T> CastToKeyNull<T>(this WebApiBaseEventArgs<object> item)
        {
            WebApiBaseEventArgs<T> result = new WebApiBaseEventArgs<T>();
            try
            {
                result.UserName = item.UserName;
                result.PassWord = item.PassWord;
                result.ENSource = item.ENSource;
                result.AndroidIme = item.AndroidIme;
                result.CountInPage = item.CountInPage;
                result.Pages = item.Pages;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);

            }
            return result;
        }
    }
}
