using System;
using System.Runtime.Serialization;

namespace CfmShared.Exceptions
{
    // Errors the server reports as FaultException<T> details; the clients rethrow the detail.

    [Serializable]
    public class CfmExceptionErrorReadingFile : Exception
    {
        public CfmExceptionErrorReadingFile(string message) : base(message) { }
        protected CfmExceptionErrorReadingFile(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionErrorWritingFile : Exception
    {
        public CfmExceptionErrorWritingFile(string message) : base(message) { }
        protected CfmExceptionErrorWritingFile(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionReadonlyMedium : Exception
    {
        public CfmExceptionReadonlyMedium(string message) : base(message) { }
        protected CfmExceptionReadonlyMedium(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionReadonlyAccessError : Exception
    {
        public CfmExceptionReadonlyAccessError(string message) : base(message) { }
        protected CfmExceptionReadonlyAccessError(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionCannotDeleteStudy : Exception
    {
        public CfmExceptionCannotDeleteStudy(string message) : base(message) { }
        protected CfmExceptionCannotDeleteStudy(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionSuccessiveAccessDenied : Exception
    {
        public CfmExceptionSuccessiveAccessDenied(string message) : base(message) { }
        protected CfmExceptionSuccessiveAccessDenied(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionCannotOverrideExistingStudy : Exception
    {
        public CfmExceptionCannotOverrideExistingStudy(string message) : base(message) { }
        protected CfmExceptionCannotOverrideExistingStudy(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
