using System;
using System.IO;
using FdtFrameExample;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FA.Fdt1Impl.Tests
{
    /// <summary>
    /// A test runs the FDT 1.2 part as the example frame joins it: the provider initialized with the frame's sinks,
    /// the lines those sinks print captured, the provider uninitialized at the end.
    /// </summary>
    public abstract class FrameFixture : IDisposable
    {
        /// <summary>
        /// Restored in Dispose so later tests do not write into this fixture's buffer.
        /// </summary>
        private readonly TextWriter mConsole = Console.Out;
        private readonly StringWriter mOutput = new StringWriter();
        private readonly TextWriter mSynchronizedOutput;

        internal Frame Frame { get; } = new Frame();

        protected FrameFixture()
        {
            // Sinks may print from other threads; the synchronized writer serializes their writes,
            // and Output locks on it so a read never interleaves with a write.
            mSynchronizedOutput = TextWriter.Synchronized(mOutput);
            // Console.Out is shared by the whole process, which is why the assembly turns off
            // parallel tests.
            Console.SetOut(mSynchronizedOutput);
            Frame.Provider.Initialize(Frame.Instances, Frame.Events);
        }

        /// <summary>
        /// What the frame's sinks printed so far.
        /// </summary>
        protected string Output
        {
            get { lock (mSynchronizedOutput) return mOutput.ToString(); }
        }

        public void Dispose()
        {
            // Uninitialized before the console is put back, so what shutdown prints is still
            // captured.
            Frame.Provider.Uninitialize();
            Console.SetOut(mConsole);
        }
    }
}
