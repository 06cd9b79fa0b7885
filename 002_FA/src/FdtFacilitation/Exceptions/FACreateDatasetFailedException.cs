namespace FA.FdtFacilitation.Exceptions
{
    /// <summary>
    /// Thrown when the dataset of a DTM instance cannot be created.
    /// </summary>
    public class FACreateDatasetFailedException : FAException
    {
        public FACreateDatasetFailedException(string message) : base(message) { }
    }
}
