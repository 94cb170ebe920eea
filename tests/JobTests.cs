/*
 * Drives the application through the host just as a user at the console would, one fresh App per
 * test. The constructor captures the console output and starts the host. Each test then feeds
 * commands through Run and checks both the elements found by name and the printed page. Commands
 * that open the file dialog take their answer from the input passed to Run.
 */
using System;
using System.Collections.ObjectModel;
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
        /// <summary>
        /// Collects everything the host, the page script and the message box print, so tests can
        /// search it with Contains.
        /// </summary>
        private readonly StringWriter output = new StringWriter();
        private readonly App app;

        public JobTests()
        {
            Console.SetOut(output);
            app = Host.Start();
        }

        private T Find<T>(string name)
        {
            // FindName searches hidden elements as well, so a collapsed panel can still be
            // checked; a wrong T throws InvalidCastException.
            return (T)app.RootVisual.FindName(name);
        }

        private void Run(string command, string input = "")
        {
            // OpenFileDialog reads its path from the console. With the default empty input, any
            // dialog a command opens is cancelled rather than waiting for input.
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

        [Fact]
        public void BusinessImpactEnablesAddAndLoadOnlyForMbi()
        {
            // The button is disabled, so the host never clicks it and the "song.wmv" input is
            // never read.
            Run("click _ctlBtnAdd", "song.wmv");
            Assert.Contains("_ctlBtnAdd is disabled", output.ToString());
            Run("select comboBox1 1");
            Assert.True(Find<Button>("_ctlBtnAdd").IsEnabled && Find<Button>("_ctlBtnLoad").IsEnabled);
            Run("select comboBox1 0");
            Assert.False(Find<Button>("_ctlBtnAdd").IsEnabled || Find<Button>("_ctlBtnLoad").IsEnabled);
            Assert.Empty(Find<DataGrid>("xdata").ItemsSource);
        }

        [Fact]
        public void AddFileAddsAlternatingRowsAndCancelAddsNone()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllBytes(Path.Combine(folder, "a.wmv"), new byte[2500]);
            File.WriteAllBytes(Path.Combine(folder, "b.wmv"), new byte[1234]);
            Run("select comboBox1 1");
            Run("click _ctlBtnAdd", Path.Combine(folder, "a.wmv"));
            Run("click _ctlBtnAdd", Path.Combine(folder, "b.wmv"));
            // An empty line makes ShowDialog return false, so this click is expected to add no
            // third row.
            Run("click _ctlBtnAdd", "");
            Files[] rows = ((ObservableCollection<Files>)Find<DataGrid>("xdata").ItemsSource).ToArray();
            Assert.Equal(2, rows.Length);
            // The test expects 2500 bytes to appear as "2.5KB" and 1234 as "1.234KB", with Status
            // and Hidden alternating between the first and second rows.
            Assert.Equal(("a.wmv", "2.5KB", "img1.png", true, "img2.png"), (rows[0].Title, rows[0].Size, rows[0].Status, rows[0].Hidden, rows[0].Action));
            Assert.Equal(("b.wmv", "1.234KB", "img3.png", false, "img2.png"), (rows[1].Title, rows[1].Size, rows[1].Status, rows[1].Hidden, rows[1].Action));
            // Guid.Parse throws unless all four values are GUIDs, and Distinct requires them to
            // differ.
            Assert.Equal(4, rows.SelectMany(row => new[] { row.Encoding, row.PlayOrder }).Select(Guid.Parse).Distinct().Count());
            Assert.Contains("Title=b.wmv Size=1.234KB", output.ToString());
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LoadShowsCancelInPlaceOfAddAndLoad()
        {
            Run("select comboBox1 1");
            Run("click _ctlBtnLoad");
            Assert.Equal(Visibility.Collapsed, Find<StackPanel>("panel1").Visibility);
            Assert.Equal(Visibility.Visible, Find<StackPanel>("panel2").Visibility);
            Run("click _ctlBtnAdd", "song.wmv");
            Assert.Contains("_ctlBtnAdd is not shown", output.ToString());
        }

        [Fact]
        public void CancelShowsMessage()
        {
            Run("select comboBox1 1");
            Run("click _ctlBtnLoad");
            Run("click _ctlBtnCancel");
            Assert.Contains("[message box] Canceling...", output.ToString());
        }

        [Fact]
        public void ErrorInHandlerIsReportedToThePageAndTheProgramGoesOn()
        {
            Run("select comboBox1 1");
            Run("click _ctlBtnAdd", Path.Combine(Path.GetTempPath(), "missing\"song.wmv"));
            Assert.Contains("[page] throw new Error(\"Unhandled Error in Silverlight Application ", output.ToString());
            Assert.Contains("missing'song.wmv", output.ToString());
            Run("select comboBox1 0");
            Assert.False(Find<Button>("_ctlBtnAdd").IsEnabled);
        }

        [Fact]
        public void AppRegistersItsWebContextAsCurrent()
        {
            // WebContextBase sets Current in its constructor, so the one lifetime object the App
            // registered must be that same instance.
            Assert.Same(Assert.Single(app.ApplicationLifetimeObjects.Cast<object>()), WebContext.Current);
        }
    }
}
