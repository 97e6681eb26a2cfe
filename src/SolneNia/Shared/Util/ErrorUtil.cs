/*
 * Walks an exception's InnerException chain and returns the first exception of the requested type,
 * or null when none matches.
 */
using System;

namespace SolneNia.Shared.Util
{
    public static class ErrorUtil
    {
        public static TException FindInnerException<TException>(this Exception e) where TException : Exception
        {
            Exception ee = e;
            while (!(ee is TException) && ee.InnerException != null)
            {
                ee = ee.InnerException;
            }
            return ee as TException;
        }
    }
}
