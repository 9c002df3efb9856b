/*
 * Defines error types that all derive from CfmException, so a caller can catch the base for any of
 * them or a subclass for one kind of failure. Each type carries only a message and adds no fields,
 * so the base Exception's serialization holds all of its state.
 */
using System;
using System.Runtime.Serialization;

namespace CfmShared.Exceptions
{
    // Errors the server reports as FaultException<T> details; the clients rethrow the detail.

    /// <summary>The base of the project's errors.</summary>
    [Serializable]
    public class CfmException : Exception
    {
        /// <summary>
        /// Passes the text on as the Exception message that callers read.
        /// </summary>
        public CfmException(string message) : base(message) { }
        /// <summary>
        /// The runtime formatter calls this constructor to rebuild the exception when it is
        /// deserialized; a [Serializable] exception without it cannot be deserialized.
        /// </summary>
        protected CfmException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Constructors are not inherited in C#, so each subclass repeats both constructors; a subclass
    /// that left out the serialization one could not be rebuilt, even though its base has one.
    /// </summary>
    [Serializable]
    public class CfmExceptionErrorReadingFile : CfmException
    {
        public CfmExceptionErrorReadingFile(string message) : base(message) { }
        protected CfmExceptionErrorReadingFile(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionErrorWritingFile : CfmException
    {
        public CfmExceptionErrorWritingFile(string message) : base(message) { }
        protected CfmExceptionErrorWritingFile(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionReadonlyMedium : CfmException
    {
        public CfmExceptionReadonlyMedium(string message) : base(message) { }
        protected CfmExceptionReadonlyMedium(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionReadonlyAccessError : CfmException
    {
        public CfmExceptionReadonlyAccessError(string message) : base(message) { }
        protected CfmExceptionReadonlyAccessError(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionCannotDeleteStudy : CfmException
    {
        public CfmExceptionCannotDeleteStudy(string message) : base(message) { }
        protected CfmExceptionCannotDeleteStudy(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionSuccessiveAccessDenied : CfmException
    {
        public CfmExceptionSuccessiveAccessDenied(string message) : base(message) { }
        protected CfmExceptionSuccessiveAccessDenied(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class CfmExceptionCannotOverrideExistingStudy : CfmException
    {
        public CfmExceptionCannotOverrideExistingStudy(string message) : base(message) { }
        protected CfmExceptionCannotOverrideExistingStudy(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
