/*
 * Runs the page's file list and category picker. The constructor binds the grid to one shared
 * observable collection, then fills the combo box with two categories and selects the first. The
 * selection handler turns the add and load buttons on or off by the chosen value. Each file picked
 * through the add button becomes a new grid row. The load button swaps which panel shows, and the
 * cancel button only shows a message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.IO;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace SilverlightApplication1
{
    public partial class MainPage : UserControl
    {
        private OpenFileDialog open = new OpenFileDialog();
        private ObservableCollection<Files> files = new ObservableCollection<Files>();
        /// <summary>
        /// Counts files added so far. Its parity picks each new row's Hidden flag and status image.
        /// </summary>
        private int count = 0;


        public MainPage()
        {           
            InitializeComponent();
            BindFile();
            BindCategory();
        }
        public void BindFile()
        {
            this.xdata.ItemsSource = files;
        }
        public void BindCategory() 
        {
            List<Category> catlist = new List<Category>();
            
            Category c1 = new Category();
            Category c2 = new Category();
            c1.CName = "Choose Business impact";
            c1.Cvalue = 1;
            c2.CName = "MBI";
            c2.Cvalue = 2;
            catlist.Add(c1);
            catlist.Add(c2);
            this.comboBox1.DisplayMemberPath = "CName";
            this.comboBox1.SelectedValuePath = "Cvalue";
            this.comboBox1.ItemsSource = catlist;
            this.comboBox1.SelectedIndex = 0;
        
        }
        private void _ctlBtnAdd_Click(object sender, RoutedEventArgs e)
        {
            bool? result = open.ShowDialog();
            // If the dialog is cancelled it returns false or null, and no row is added.
            if (result != true)
            {
                return;
            }
            Files f1 = new Files();
            f1.Encoding = Guid.NewGuid().ToString("D");
            f1.PlayOrder = Guid.NewGuid().ToString("D");
            // Even counts (0, 2, ...) give hidden rows with img1.png, and odd counts give visible
            // rows with img3.png, so the first file added is hidden.
            if (count % 2 == 0)
            {
                f1.Hidden = true;
                f1.Status = "img1.png";

            }
            else 
            {
                f1.Hidden = false;
                f1.Status = "img3.png";
            }
            f1.Title = open.File.Name;
            // The stream is opened only to read its length and is closed at once.
            Stream st = open.File.OpenRead();
            double length = st.Length;
            st.Close();
            // Divides the byte count by 1000 with no rounding, so a 1500-byte file shows as 1.5KB.
            f1.Size = (length / 1000).ToString()+"KB";
            f1.Action = "img2.png";

            files = xdata.ItemsSource as ObservableCollection<Files>;
            files.Add(f1);
            count++;

        }

        private void _ctlBtnLoad_Click(object sender, RoutedEventArgs e)
        {
            panel1.Visibility = Visibility.Collapsed;
            panel2.Visibility = Visibility.Visible;
        }

        private void _ctlBtnCancel_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Canceling...");
        }

        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox c1 = sender as ComboBox;
            // SelectedValuePath makes this the item's Cvalue, so the two categories arrive as "1"
            // and "2". Any other value leaves both buttons as they were.
            string value = c1.SelectedValue.ToString();
            if (value == "1")
            {
                _ctlBtnAdd.IsEnabled = false;
                _ctlBtnLoad.IsEnabled = false;
            }
            if (value == "2") 
            {
                _ctlBtnAdd.IsEnabled = true;
                _ctlBtnLoad.IsEnabled = true;
            }

        }

    }
}
