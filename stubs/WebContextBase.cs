// Stand-in for RIA Services' client WebContextBase, not the real one: Current is the context that was
// created, null while none was.
namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public abstract class WebContextBase
    {
        protected WebContextBase()
        {
            Current = this;
        }

        public static WebContextBase Current { get; private set; }
    }
}
