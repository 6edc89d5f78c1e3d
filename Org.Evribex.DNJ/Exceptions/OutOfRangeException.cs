/*
 * Declares two internal exception types whose parameterless constructors each pass a fixed message
 * to Exception; neither accepts a custom message.
 */
using System;

namespace Org.Evribex.DNJ.Exceptions
{
    class InvalidIndexValueException : Exception
    {
        public InvalidIndexValueException()
            : base("Invalid Index Value")
        {

        }
    }
    class OutOfRangeException : Exception
    {
        public OutOfRangeException()
            : base("Out Of Range")
        {
           
        }
    }
}
