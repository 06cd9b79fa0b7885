/*
 * Declares a parameterless abort delegate and empty request/response classes for connect,
 * disconnect, transaction and abort.
 */
namespace FA
{
    public delegate void FAAbortCallback();

    public class FAAbortRequest { }

    public class FAConnectRequest { }

    public class FAConnectResponse { }

    public class FADisconnectRequest { }

    public class FADisconnectResponse { }

    public class FATransactionRequest { }

    public class FATransactionResponse { }
}
