using System;

namespace FdtFrameExample
{
    /// <summary>
    /// Plays the frame: initializes the FDT 1.2 service provider with its sinks, runs the job named on the command
    /// line through the provider's services, prints the results and uninitializes.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Frame frame = new Frame();
            frame.Provider.Initialize(frame.Instances, frame.Events);
            try
            {
                if (args.Length == 0)
                {
                    foreach (var service in frame.Provider.GetType().GetInterface("IFdtServiceProvider").GetProperties())
                    {
                        Console.WriteLine("{0}: {1}", service.Name, service.GetValue(frame.Provider).GetType().Name);
                    }
                    Console.WriteLine("usage: FdtFrameExample <job> [args]");
                    return 0;
                }
                Jobs.Run(frame, args);
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: {0}: {1}", ex.GetType().Name, ex.Message);
                return 1;
            }
            finally
            {
                frame.Provider.Uninitialize();
            }
        }
    }
}
