using System;

namespace ValneTix.Common
{
    /// <summary>
    /// A failure of the database: a connection that failed or was lost, a version mismatch, a
    /// conflicting change.
    /// </summary>
    public class FTDatabaseException : FTException
    {
        public FTDatabaseException(FTErrorCode errorCode)
            : base(errorCode)
        {
        }

        public FTDatabaseException(FTErrorCode errorCode, Exception inner)
            : base(errorCode, inner)
        {
        }
    }
}
