/*
 * Thrown when the code or its deployment breaks a convention it relies on, such as a settings file
 * missing from every place it is looked for.
 */
using System;

namespace Dorteza
{
    /// <summary>
    /// A broken coding or deployment convention.
    /// </summary>
    [Serializable]
    public class InvalidCodeException : Exception
    {
        public InvalidCodeException(string message)
            : base(message)
        {
        }
    }
}
