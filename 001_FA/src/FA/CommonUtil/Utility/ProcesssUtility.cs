using System.Diagnostics;
using System.IO;

namespace FA.CommonUtil.Utility
{
    /// <summary>
    /// Process helpers of the frame.
    /// </summary>
    public static class ProcesssUtility
    {
        /// <summary>
        /// Gets the process that started this one, from the process table (/proc); null where it cannot be read.
        /// </summary>
        public static Process GetParentProcess()
        {
            try
            {
                string stat = File.ReadAllText("/proc/self/stat");
                return Process.GetProcessById(int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]));
            }
            catch
            {
                return null;
            }
        }
    }
}
