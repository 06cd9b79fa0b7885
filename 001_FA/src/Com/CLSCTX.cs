/*
 * Defines the COM execution-context values, each a distinct power of two, so several can be
 * combined into one mask.
 */
namespace Com
{
    /// <summary>
    /// Execution contexts of COM class objects.
    /// </summary>
    public enum CLSCTX
    {
        /// <summary>
        /// Because the enum has no Flags attribute, calling ToString on a combined value such as 1
        /// | 4 prints the number 5 rather than member names.
        /// </summary>
        CLSCTX_INPROC_SERVER = 1,
        CLSCTX_INPROC_HANDLER = 2,
        CLSCTX_LOCAL_SERVER = 4,
        CLSCTX_INPROC_SERVER16 = 8,
        CLSCTX_REMOTE_SERVER = 16,
        CLSCTX_INPROC_HANDLER16 = 32,
        CLSCTX_RESERVED1 = 64,
        CLSCTX_RESERVED2 = 128,
        CLSCTX_RESERVED3 = 256,
        CLSCTX_RESERVED4 = 512,
        CLSCTX_NO_CODE_DOWNLOAD = 1024,
        CLSCTX_RESERVED5 = 2048,
        CLSCTX_NO_CUSTOM_MARSHAL = 4096,
        CLSCTX_ENABLE_CODE_DOWNLOAD = 8192,
        CLSCTX_NO_FAILURE_LOG = 16384,
        CLSCTX_DISABLE_AAA = 32768,
        CLSCTX_ENABLE_AAA = 65536,
        CLSCTX_FROM_DEFAULT_CONTEXT = 131072
    }
}
