using System;

namespace FA
{
    /// <summary>
    /// Progress of a running operation.
    /// </summary>
    public class FAProgressInfo
    {
        public FAProgressInfo() { }

        public FAProgressInfo(int percentComplete, Guid transactionId)
        {
            PercentComplete = percentComplete;
            TransactionId = transactionId;
        }

        public int PercentComplete { get; set; }
        public Guid TransactionId { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Progress of a running operation that delivers results of type T.
    /// </summary>
    public class FAProgressInfo<T> : FAProgressInfo { }

    public delegate void FAProgressCallback(FAProgressInfo progressInfo);
    public delegate void FAProgressCallback<T>(FAProgressInfo<T> progressInfo);

    /// <summary>
    /// Status of a finished operation, as reported to clients.
    /// </summary>
    public class FAOperationStatusInfo { }

    /// <summary>
    /// A status shown for an open DTM user interface.
    /// </summary>
    public class FAStatusItem { }
}
