using System;
using System.IO;

namespace WordHTML.Tests
{
    internal static class ConsoleCapture
    {
        /// <summary>
        /// What the action writes to the console.
        /// </summary>
        internal static string Run(Action action)
        {
            TextWriter original = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(original);
            }
            return output.ToString();
        }
    }
}
