/*
 * Base HTTP module that runs an authorization check per request at AcquireRequestState, when
 * session state is available, and dispatches to OnSuccess or OnFail; subclasses override the three
 * hooks.
 */
using System;
using System.Web.Security;
using System.Web;

namespace Ellatro.Common35.HttpModules
{
    public class AuthorizationModuleBase
        : HttpModuleBase
    {        
        protected HttpApplication Application { get; set; }

        protected override void OnInit(System.Web.HttpApplication context)
        {
            context.AcquireRequestState += new EventHandler(ContextAcquireRequestState);            
        }

        protected void CompleteRequest(Action handler)
        {
            // The handler runs first, for example to write a redirect, and then CompleteRequest
            // skips the remaining pipeline events up to EndRequest.
            handler();
            this.Application.CompleteRequest();
        }

        private void ContextAcquireRequestState(object sender, EventArgs e)
        {
            // Application is set only while OnAuthorization runs, so CompleteRequest works only
            // from within the hooks.
            this.Application = (HttpApplication)sender;
            this.OnAuthorization();
            this.Application = null;
        }

        protected virtual void OnAuthorization()
        {
            if (this.CheckAuthorization())
            {
                this.OnSuccess();
            }
            else
            {
                this.OnFail();
            }
        }

        protected virtual bool CheckAuthorization()
        {
            return true;
        }

        protected virtual void OnSuccess()
        {
        }

        protected virtual void OnFail()
        {
        }
    }
}
