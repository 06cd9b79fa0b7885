using System;

namespace FdtFrameExample
{
    /// <summary>
    /// Plays the frame: holds the instances and topology the provider is told and prints the events it sends.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var instanceInfoHelper = new BLInstanceInfoHelper();
            var events = new FdtSPEvents();
            Console.WriteLine("usage: FdtFrameExample <job> [args]");
        }
    }
}
