/*
 * Lets any WCF client or channel call CloseConnection directly, delegating to
 * WCFUtils.CloseConnection.
 */
using System.ServiceModel;

namespace Ellatro.Common35.WCF
{
    public static class CommunicationObjectExtension
    {
        public static void CloseConnection(this ICommunicationObject client)
        {
            WCFUtils.CloseConnection(client);
        }
    }
}
