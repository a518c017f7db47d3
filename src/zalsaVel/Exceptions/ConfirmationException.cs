using System;

namespace zalsaVel.Exceptions
{
    /// <summary>
    /// The account's title differs from the card's; the message is the server's.
    /// </summary>
    public class ConfirmationException : Exception
    {
        public ConfirmationException(string message) : base(message)
        {
        }
    }
}
