/*
 * Defines the application's own exception type, whose parameterless and inner-exception-only
 * constructors fall back to a fixed default message.
 */
#region Using directives

using System;

using System.Runtime.Serialization;
#endregion

namespace Ceasuri {
	[Serializable]
	public class CeasuriException : Exception {
		#region Constructors

		public CeasuriException() : base(MESSAGE)
		{
		}

		public CeasuriException(string message) : base(message)
		{
		}

		public CeasuriException(Exception innerException) : base(MESSAGE, innerException)
		{
		}

		public CeasuriException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Deserialization constructor, which lets binary serialization rebuild the exception
		/// together with its Serializable attribute.
		/// </summary>
		public CeasuriException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion
        #region Constants

        private const string MESSAGE = "Internal error in Scheduler.";

        #endregion
    }
}
