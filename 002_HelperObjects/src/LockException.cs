using System;

namespace TALNENIX.Management
{
    /// <summary>
    /// Raised when the shared configuration is locked by another instance
    /// </summary>
    public class LockException : Exception
    {
        public LockException(string message) : base(message)
        {
        }
    }
}
