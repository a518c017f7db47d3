using System;
using zalsaVel.Exceptions;

namespace zalsaVel
{
    class Program
    {
        /// <summary>
        /// Exit code when the account title differs from the card's and must be confirmed with t=1.
        /// </summary>
        public const int ConfirmationExitCode = 2;

        static int Main(string[] args)
        {
            try
            {
                CLIRunner runner = new CLIRunner(args);
                if (runner.ValidateArguments())
                    runner.Start();
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Logger.WriteExceptionLogToFile(ex);
                return ex is ConfirmationException ? ConfirmationExitCode : 1;
            }
        }
    }
}
