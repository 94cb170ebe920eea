// Stand-in for the browser page that hosts the Silverlight plug-in (System.Windows.Browser), not the real
// one: the page prints each script that it is given to run.
namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.WriteLine("[page] " + code);
            return null;
        }
    }
}
