using System;

namespace FA
{
    /// <summary>
    /// Base exception of the frame.
    /// </summary>
    public class FAException : Exception
    {
        public FAException(string message) : base(message) { }

        public FAException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Thrown when a DTM object cannot be created.
    /// </summary>
    public class FACreateDtmFailedException : FAException
    {
        public FACreateDtmFailedException(string message) : base(message) { }
    }

    /// <summary>
    /// Thrown when a created DTM cannot be instantiated in its environment.
    /// </summary>
    public class FAInstantiateDtmFailedException : FAException
    {
        public FAInstantiateDtmFailedException(string message) : base(message) { }
    }

    /// <summary>
    /// Thrown when a DTM fails to initialize with or load its data.
    /// </summary>
    public class FADtmDataFailedException : FAException
    {
        public FADtmDataFailedException(string message, Exception innerException) : base(message, innerException) { }
    }
}
