using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Xunit;

// The tests redirect the console, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SilverlightApplication1.Tests
{
    /// <summary>
    /// Each job from the host's start, through its commands as a user types them.
    /// </summary>
    public class JobTests
    {
        private readonly StringWriter output = new StringWriter();
        private readonly App app;

        public JobTests()
        {
            Console.SetOut(output);
            app = Host.Start();
        }

        private T Find<T>(string name)
        {
            return (T)app.RootVisual.FindName(name);
        }

        private void Run(string command, string input = "")
        {
            Console.SetIn(new StringReader(input));
            Host.Command(app, command);
        }

        [Fact]
        public void StartShowsMainPageWithAddAndLoadDisabled()
        {
            Assert.IsType<MainPage>(app.RootVisual);
            ComboBox comboBox = Find<ComboBox>("comboBox1");
            Assert.Equal(new[] { "Choose Business impact", "MBI" }, comboBox.ItemsSource.Cast<Category>().Select(c => c.CName));
            Assert.Equal(0, comboBox.SelectedIndex);
            Assert.Empty(Find<DataGrid>("xdata").ItemsSource);
            Assert.False(Find<Button>("_ctlBtnAdd").IsEnabled);
            Assert.False(Find<Button>("_ctlBtnLoad").IsEnabled);
            Assert.Equal(Visibility.Collapsed, Find<StackPanel>("panel2").Visibility);
            Assert.Contains("Button _ctlBtnAdd \"Add\" disabled", output.ToString());
        }
    }
}
