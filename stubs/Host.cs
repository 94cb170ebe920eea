// Stand-in for the part of the Silverlight plug-in and its browser page that starts the application, not
// the real one: it creates App, raises Startup and prints the page as text, then carries out one command
// a line (click NAME, select NAME INDEX) until the end of input, printing the page after each, and then
// raises Exit.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using SilverlightApplication1;

namespace System.Windows
{
    public static class Host
    {
        public static void Main()
        {
            App app = Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Command(app, line);
            }
            app.OnExit();
        }

        public static App Start()
        {
            App app = new App();
            app.OnStartup();
            Print(app);
            return app;
        }

        /// <summary>
        /// Carries out one command. An exception that it throws goes to Application.UnhandledException and
        /// ends the host only where it is left unhandled; then what was queued on the dispatcher runs.
        /// </summary>
        public static void Command(App app, string line)
        {
            string[] words = line.Split(' ');
            object named = words.Length > 1 ? app.RootVisual.FindName(words[1]) : null;
            try
            {
                if (words.Length == 2 && words[0] == "click" && named is Button button)
                {
                    if (!Shown(app.RootVisual, "").Any(shown => shown.Element == button))
                    {
                        Console.WriteLine(button.Name + " is not shown");
                    }
                    else if (!button.IsEnabled)
                    {
                        Console.WriteLine(button.Name + " is disabled");
                    }
                    else
                    {
                        button.OnClick();
                    }
                }
                else if (words.Length == 3 && words[0] == "select" && named is ComboBox box && int.TryParse(words[2], out int index))
                {
                    box.SelectedIndex = index;
                }
                else
                {
                    Console.WriteLine("usage: click NAME | select NAME INDEX");
                }
            }
            catch (Exception e) when (app.OnUnhandledException(e))
            {
            }
            Deployment.Current.Dispatcher.Run();
            Print(app);
        }

        /// <summary>
        /// One line for each element that is shown: a button with its label, the combo box with its items
        /// and the selected one in brackets, the grid with one line a row.
        /// </summary>
        private static void Print(App app)
        {
            foreach ((FrameworkElement element, string indent) in Shown(app.RootVisual, ""))
            {
                string text = (indent + element.GetType().Name + " " + element.Name).TrimEnd();
                if (element is Button button)
                {
                    text += " \"" + button.Content + "\"" + (button.IsEnabled ? "" : " disabled");
                }
                if (element is ComboBox box)
                {
                    text += ": " + string.Join(" | ", box.ItemsSource.Cast<object>().Select((item, i) =>
                    {
                        object shown = item.GetType().GetProperty(box.DisplayMemberPath).GetValue(item);
                        return i == box.SelectedIndex ? "[" + shown + "]" : shown;
                    }));
                }
                Console.WriteLine(text);
                if (element is DataGrid grid)
                {
                    foreach (object row in grid.ItemsSource)
                    {
                        Console.WriteLine(indent + "  " + string.Join(" ", row.GetType().GetProperties().Select(p => p.Name + "=" + p.GetValue(row))));
                    }
                }
            }
        }

        /// <summary>
        /// Each element that is shown, with its indent; a collapsed element hides all it holds.
        /// </summary>
        private static IEnumerable<(FrameworkElement Element, string Indent)> Shown(FrameworkElement element, string indent)
        {
            if (element.Visibility == Visibility.Collapsed)
            {
                yield break;
            }
            yield return (element, indent);
            foreach (FrameworkElement child in element.Elements())
            {
                foreach ((FrameworkElement, string) shown in Shown(child, indent + "  "))
                {
                    yield return shown;
                }
            }
        }
    }
}
