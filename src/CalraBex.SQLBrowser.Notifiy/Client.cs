/*
 * Opens a .NET Remoting IPC client channel to a factory hosted under a port named after this
 * process, and returns the Notifiy object that the factory creates.
 */
using System;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;
using System.Diagnostics;

namespace CalraBex.SQLBrowser.Notifiy
{
    public static class Client
    {
        public static Notifiy Connect()
        {
            // The channel and the client type are registered once per process; a later call
            // reuses them.
            if (RemotingConfiguration.GetRegisteredWellKnownClientTypes().Length == 0)
            {
                IpcClientChannel clientIpcChannel = new IpcClientChannel();
                // Passing true asks the channel to require security for its connections.
                ChannelServices.RegisterChannel(clientIpcChannel, true);

                RemotingConfiguration.RegisterWellKnownClientType(
                    typeof(INotifiyFactory),
                    "ipc://" + Process.GetCurrentProcess().ProcessName + "/" + typeof(Notifiy).Name
                );
            }

            // GetObject only builds a proxy, so a missing server is not detected here.
            INotifiyFactory notifiyFactory = (INotifiyFactory)Activator.GetObject(
                typeof(INotifiyFactory),
                RemotingConfiguration.GetRegisteredWellKnownClientTypes()[0].ObjectUrl
            );

            // This is the first call to reach the server, so connection failures surface here.
            return notifiyFactory.Create();
        }
    }
}
