// Stand-in for the Silverlight plug-in's controls (System.Windows.Controls), not the real ones: the
// members that src/ calls, which the host reads to print the page and drives for the user's commands.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public FrameworkElement Content { get; set; }

        internal override IEnumerable<FrameworkElement> Elements()
        {
            return Content == null ? base.Elements() : new[] { Content };
        }
    }

    public class Panel : FrameworkElement
    {
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();

        internal override IEnumerable<FrameworkElement> Elements()
        {
            return Children;
        }
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }

        public bool IsEnabled { get; set; } = true;

        public event EventHandler<RoutedEventArgs> Click;

        /// <summary>
        /// The user's click; the host makes it only on a button that is shown and enabled.
        /// </summary>
        internal void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public class ComboBox : FrameworkElement
    {
        private int selectedIndex = -1;

        public IEnumerable ItemsSource { get; set; }

        public string DisplayMemberPath { get; set; }

        public string SelectedValuePath { get; set; }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value != selectedIndex)
                {
                    selectedIndex = value;
                    SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
                }
            }
        }

        /// <summary>
        /// The selected item's property named by SelectedValuePath.
        /// </summary>
        public object SelectedValue
        {
            get
            {
                object item = ItemsSource.Cast<object>().ElementAt(selectedIndex);
                return item.GetType().GetProperty(SelectedValuePath).GetValue(item);
            }
        }
    }

    public class DataGrid : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }
    }

    public class OpenFileDialog
    {
        public FileInfo File { get; private set; }

        /// <summary>
        /// Asks on the console for the path of the file, as the browser's dialog asks the user; an empty
        /// line or the end of input cancels. The path is not checked.
        /// </summary>
        public bool? ShowDialog()
        {
            Console.Write("File to add (an empty line cancels): ");
            string path = Console.ReadLine();
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            File = new FileInfo(path);
            return true;
        }
    }
}
