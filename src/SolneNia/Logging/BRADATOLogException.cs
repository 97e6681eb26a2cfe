/*
 * Wraps a message and the exception that caused it, passing both straight to the base Exception.
 */
using Serilog;
using Serilog.Formatting.Display;
using System;
using System.Reactive.Subjects;

namespace SolneNia.Logging
{
    public class BRADATOLogException : Exception {
        public BRADATOLogException(string message, Exception innerException): base(message, innerException) {
        }
    }
}
