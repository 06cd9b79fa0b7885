using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace FdtFrameExample
{
    /// <summary>
    /// The jobs the example runs through the provider's services: a static method each, named as the command
    /// (Jobs/*.cs).
    /// </summary>
    internal static partial class Jobs
    {
        public static void Run(Frame frame, string[] args)
        {
            MethodInfo job = typeof(Jobs).GetMethod(args[0], BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.NonPublic);
            if (job == null || job.Name == "Run")
            {
                throw new ArgumentException("unknown job " + args[0]);
            }
            try
            {
                job.Invoke(null, new object[] { frame, args });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
