using System.ComponentModel.DataAnnotations;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Security.Principal;
using System.Windows.Controls;
using System.Windows.Browser;

namespace SilverlightApplication1
{
    /// <summary>
    /// Provides client-side APIs for authenticating against the Web Application's authentication
    /// store and storing user specific application data.
    /// </summary>
    public sealed class WebContext : WebContextBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebContext"/> class.
        /// </summary>
        public WebContext()
        {
        }

        /// <summary>
        /// Retrieves the current <see cref="WebContext"/> instance.
        /// </summary>
        public static new WebContext Current
        {
            // The cast assumes WebContextBase.Current holds a WebContext; if another type was
            // registered, this getter throws InvalidCastException, and if none was, it returns
            // null.
            get
            {
                return (WebContext)WebContextBase.Current;
            }
        }
    }
}
