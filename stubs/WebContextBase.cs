// Stand-in for RIA Services' client WebContextBase, not the real one: Current, the context of the app.
namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public abstract class WebContextBase
    {
        public static WebContextBase Current { get; private set; }
    }
}
