/*
 * Helpers for WCF: reading the caller's address inside a service operation, and closing client
 * channels so that a failed or faulted channel is aborted instead of left open.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Ellatro.Common20;

namespace Ellatro.Common35.WCF
{
    public static class WCFUtils
    {
        public static OperationContext CurrentOperationContext
        {
            // OperationContext.Current is null outside a service operation, so the properties
            // below throw NullReferenceException there.
            get { return OperationContext.Current; }
        }

        public static MessageProperties IncomingMessageProperties
        {
            get { return CurrentOperationContext.IncomingMessageProperties; }
        }

        public static RemoteEndpointMessageProperty RemoteEndpointMessageProperty
        {
            get { return IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty; }
        }

        public static string RemoteIPPort
        {
            get
            {
                var property = RemoteEndpointMessageProperty;
                if (property == null)
                {
                    return null;
                }
                // Gives "address:port", so a port of 8080 ends the text with ":8080"; null when
                // the message carries no remote endpoint property.
                return string.Format("{0}:{1}", property.Address, property.Port);
            }
        }

        public static void UsingWcf<T>(T client, Action<T> action) where T : ICommunicationObject
        {
            // Close runs only after action succeeds; if either throws, the channel is aborted and
            // the exception rethrown with its stack intact.
            try
            {
                action(client);
                client.Close();
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        public static void CloseConnection(ICommunicationObject client)
        {
            if (client == null)
            {
                return;
            }
            // Only Opened and Faulted are acted on; channels in Created, Closing, Closed or any
            // other state are left as they are.
            switch (client.State)
            {
                case CommunicationState.Opened:
                    try
                    {
                        client.Close();
                    }
                    catch (CommunicationException)
                    {
                        // Communication and timeout failures during Close are swallowed after
                        // Abort, while any other exception is rethrown after Abort.
                        client.Abort();
                    }
                    catch (TimeoutException)
                    {
                        client.Abort();
                    }
                    catch (Exception)
                    {
                        client.Abort();
                        throw;
                    }
                    break;
                case CommunicationState.Faulted:
                    // A faulted channel cannot close gracefully, so it is aborted.
                    client.Abort();
                    break;
            }
        }

        public static void Dispose<T>(ref T client) where T : class, ICommunicationObject
        {
            if (client != null)
            {
                Dispose(client);
                // Clearing the caller's reference makes a second call a no-op.
                client = null;
            }
        }

        public static void Dispose(ICommunicationObject client)
        {
            CloseConnection(client);
        }
    }
}
