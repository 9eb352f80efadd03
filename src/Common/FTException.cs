using System;

namespace ValneTix.Common
{
    /// <summary>
    /// An error of the program's own, carrying the code that ErrorCodeStrings turns into text.
    /// </summary>
    public class FTException : Exception
    {
        private readonly FTErrorCode m_errorCode;

        public FTException(FTErrorCode errorCode)
            : this(errorCode, null)
        {
        }

        public FTException(FTErrorCode errorCode, Exception inner)
            : base(errorCode.ToString(), inner)
        {
            m_errorCode = errorCode;
        }

        public FTErrorCode ErrorCode
        {
            get { return m_errorCode; }
        }
    }
}
