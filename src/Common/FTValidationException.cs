namespace ValneTix.Common
{
    /// <summary>
    /// A value the user entered that the model refuses; shown as a warning.
    /// </summary>
    public class FTValidationException : FTException
    {
        public FTValidationException(FTErrorCode errorCode)
            : base(errorCode)
        {
        }
    }
}
