/*
 * Thrown when an account operation is refused, wrapping the failure that caused it.
 */
using System;

namespace Dorteza
{
    /// <summary>
    /// A refused account operation, with its cause as the inner exception.
    /// </summary>
    [Serializable]
    public class SecurityException : Exception
    {
        public SecurityException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
