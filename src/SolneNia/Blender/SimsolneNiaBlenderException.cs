/*
 * Exception with a title and a message. The new Message property hides Exception.Message, so code
 * holding it as Exception sees the default base message instead.
 */
using System;

namespace SolneNia.Blender
{
    public class SimsolneNiaBlenderException : Exception
    {
        public string Title { get; private set; }

        public new string Message { get; private set; }

        public SimsolneNiaBlenderException(string title, string message)
        {
            Title = title;
            Message = message;
        }
    }
}
