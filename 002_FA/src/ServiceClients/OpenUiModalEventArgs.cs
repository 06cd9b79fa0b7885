/*
 * An EventArgs subclass for opening a UI modally; it carries no data.
 */
using System;

namespace FA.ServiceClients
{
    public class OpenUiModalEventArgs : EventArgs { }
}
