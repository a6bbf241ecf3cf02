/*
 * Logs every WCF service error through TraceUtils without changing the fault sent to the client.
 * HandleError returns false, so WCF treats the error as unhandled and keeps its default handling.
 */
using Ellatro.Common20;
using System;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace Ellatro.Common35.WCF.WCFFaults {
    public class ErrorLogHandler : IErrorHandler {
        #region IErrorHandler Members
        public void ProvideFault(Exception error, MessageVersion version, ref Message fault) {
            TraceUtils.Error(string.Format("ProvideFault,MessageVersion({0})", version), error);
        }
        public bool HandleError(Exception error) {
            TraceUtils.Error("HandleError", error);
            return false;
        }
        #endregion
    }
}
