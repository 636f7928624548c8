/*
 * Converts second or minute counts to clock-style text and back, and splits minute totals into
 * hours and minutes. Every method catches its own exceptions, passes them to
 * WebErrorLog.ErrorLogInstance.StartLog and returns an empty string or 0. Callers never see a
 * throw, but they also cannot tell a failure from a real zero.
 */
using System;
using PacketParser.Entities;

namespace PacketParser
{
        public class Time
        {
                /// <summary>
                /// The cast truncates toward zero, so 59.9 seconds formats as "00:59". The format
                /// is passed on unchanged.
                /// </summary>
                public static string IntToTime( double second, string format = "mm:ss" )
                {
                        return IntToTime( (int) second, format );
                }

                public static string IntToTime( int second, string format = "mm:ss" )
                {
                        try
                        {
                                // Counting forward from a fixed midnight leaves only the elapsed
                                // seconds in the formatted fields. With the default "mm:ss", 125
                                // gives "02:05", and 3725 also gives "02:05" because hours are not
                                // in the format.
                                DateTime dt = new DateTime( 1900, 1, 1 );

                                dt = dt.AddSeconds( second );

                                return dt.ToString( format );
                        }
                        catch ( Exception e )
                        {
                                WebErrorLog.ErrorLogInstance.StartLog( e, $@"second:{second}//format:{format}" );

                                return "";
                        }
                }

                /// <summary>
                /// Parses both strings as dates and measures d2 minus d1. A null or empty string
                /// counts as "00:00".
                /// </summary>
                public static int Diff( string d1, string d2 )
                {
                        try
                        {
                                if ( string.IsNullOrEmpty( d1 ) )
                                {
                                        d1 = "00:00";
                                }
                                if ( string.IsNullOrEmpty( d2 ) )
                                {
                                        d2 = "00:00";
                                }
                                DateTime dt1 = Convert.ToDateTime( d1 );
                                TimeSpan ts = Convert.ToDateTime( d2 ) - dt1;

                                // TotalMinutes is the whole span in minutes, truncated. So
                                // "10:00" to "11:30" yields 90, and a reversed pair yields a
                                // negative value.
                                return (int) ts.TotalMinutes;
                        }
                        catch ( Exception e )
                        {
                                WebErrorLog.ErrorLogInstance.StartLog( e );

                                return 0;
                        }
                }

                public static int Hour( int minutes )
                {
                        try
                        {
                                // Integer division truncates toward zero: 135 gives 2 and -90
                                // gives -1. Used with Min, 135 splits into 2 and 15.
                                return minutes / 60;
                        }
                        catch ( Exception e )
                        {
                                WebErrorLog.ErrorLogInstance.StartLog( e );

                                return 0;
                        }
                }

                public static int Min( int minutes )
                {
                        try
                        {
                                // The remainder keeps the sign of the input, so -90 gives -30.
                                return minutes % 60;
                        }
                        catch ( Exception e )
                        {
                                WebErrorLog.ErrorLogInstance.StartLog( e );

                                return 0;
                        }
                }

                /// <summary>
                /// Turns "H:M" or a bare hour count into total minutes: "2:15" gives 135 and "3"
                /// gives 180. The minute part is not range-checked, so "1:75" gives 135. A null
                /// argument throws inside the try, is logged, and yields 0.
                /// </summary>
                public static int IntToTime( string min )
                {
                        try
                        {
                                if ( string.IsNullOrEmpty( min.Trim() ) ) return 0;

                                int sH = 0, sM = 0, i = min.IndexOf( ":", StringComparison.Ordinal );

                                if ( i > -1 )
                                {
                                        sH = int.Parse( min.Substring( 0, i ) );
                                        sM = int.Parse( min.Substring( i + 1 ) );
                                }
                                else
                                {
                                        sH = int.Parse( min );
                                }

                                return ( sH * 60 ) + sM;
                        }
                        catch ( Exception e )
                        {
                                WebErrorLog.ErrorLogInstance.StartLog( e );

                                return 0;
                        }
                }
        }
}
