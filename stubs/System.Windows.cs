// Stand-in for the Silverlight plug-in runtime (System.Windows), not the real one: the application and
// its events, the elements' base, the dispatcher and the message box, with the members that src/ calls.
// LoadComponent fills a component from its embedded .xaml as the plug-in does, as far as the views need.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; private set; }

        public bool Handled { get; set; }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class FrameworkElement
    {
        public string Name { get; set; }

        public Visibility Visibility { get; set; }

        /// <summary>
        /// Finds the named element among this one and all it holds, shown or not.
        /// </summary>
        public object FindName(string name)
        {
            if (Name == name)
            {
                return this;
            }
            foreach (FrameworkElement child in Elements())
            {
                object found = child.FindName(name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal virtual IEnumerable<FrameworkElement> Elements()
        {
            return new FrameworkElement[0];
        }
    }

    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            Console.WriteLine("[message box] " + messageBoxText);
        }
    }

    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        public void BeginInvoke(Action action)
        {
            queue.Enqueue(action);
        }

        /// <summary>
        /// Runs what was queued; the host calls it after each command.
        /// </summary>
        internal void Run()
        {
            while (queue.Count > 0)
            {
                queue.Dequeue()();
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public FrameworkElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        internal void OnStartup()
        {
            Startup?.Invoke(this, new StartupEventArgs());
        }

        internal void OnExit()
        {
            Exit?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises UnhandledException with the exception and tells whether a handler marked it handled.
        /// </summary>
        internal bool OnUnhandledException(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
            UnhandledException?.Invoke(this, e);
            return e.Handled;
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            path = path.Substring(path.IndexOf(";component/") + ";component/".Length);
            using (Stream stream = component.GetType().Assembly.GetManifestResourceStream(path))
            {
                Fill(component, XElement.Load(stream), component);
            }
        }

        /// <summary>
        /// x:Name and plain attributes set the property of that name (an enum by its name), an event's
        /// attribute hooks the root's method of that name; a child element is added to Children or set as
        /// Content, and a property element such as Application.ApplicationLifetimeObjects fills that list.
        /// </summary>
        private static void Fill(object target, XElement element, object root)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace != XNamespace.None && name != "Name")
                {
                    continue;
                }
                EventInfo e = type.GetEvent(name);
                PropertyInfo property = type.GetProperty(name);
                if (e != null)
                {
                    e.AddEventHandler(target, Delegate.CreateDelegate(e.EventHandlerType, root, attribute.Value));
                }
                else
                {
                    property.SetValue(target, property.PropertyType.IsEnum
                        ? Enum.Parse(property.PropertyType, attribute.Value)
                        : Convert.ChangeType(attribute.Value, property.PropertyType));
                }
            }
            foreach (XElement child in element.Elements())
            {
                string[] parts = child.Name.LocalName.Split('.');
                if (parts.Length == 2)
                {
                    IList list = (IList)type.GetProperty(parts[1]).GetValue(target);
                    foreach (XElement item in child.Elements())
                    {
                        list.Add(Create(item, root));
                    }
                }
                else if (type.GetProperty("Children") != null)
                {
                    ((IList)type.GetProperty("Children").GetValue(target)).Add(Create(child, root));
                }
                else
                {
                    type.GetProperty("Content").SetValue(target, Create(child, root));
                }
            }
        }

        /// <summary>
        /// A clr-namespace: prefix names a type of the app's own assembly, any other namespace a control.
        /// </summary>
        private static object Create(XElement element, object root)
        {
            string ns = element.Name.NamespaceName;
            ns = ns.StartsWith("clr-namespace:") ? ns.Substring("clr-namespace:".Length).Split(';')[0] : "System.Windows.Controls";
            object created = Activator.CreateInstance(root.GetType().Assembly.GetType(ns + "." + element.Name.LocalName, true));
            Fill(created, element, root);
            return created;
        }
    }
}
