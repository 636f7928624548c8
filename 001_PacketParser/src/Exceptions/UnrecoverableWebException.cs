/*
 * An exception that carries an HTTP status code, which its only constructor sets.
 */
using System;
using System.Net;


namespace PacketParser.Exceptions
{
    public class UnrecoverableWebException : Exception
    {
        public HttpStatusCode StatusCode { get; set; }
        public UnrecoverableWebException(HttpStatusCode code)
        {
            StatusCode = code;
        }
    }
}
