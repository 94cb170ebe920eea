#pragma warning disable 1591

namespace SilverlightApplication1 {
    using System;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Automation.Provider;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Interop;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Resources;
    
    
    public partial class MainPage : System.Windows.Controls.UserControl {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.ComboBox comboBox1;
        
        internal System.Windows.Controls.DataGrid xdata;
        
        internal System.Windows.Controls.StackPanel panel1;
        
        internal System.Windows.Controls.Button _ctlBtnAdd;
        
        internal System.Windows.Controls.Button _ctlBtnLoad;
        
        internal System.Windows.Controls.StackPanel panel2;
        
        internal System.Windows.Controls.Button _ctlBtnCancel;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightApplication1;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.comboBox1 = ((System.Windows.Controls.ComboBox)(this.FindName("comboBox1")));
            this.xdata = ((System.Windows.Controls.DataGrid)(this.FindName("xdata")));
            this.panel1 = ((System.Windows.Controls.StackPanel)(this.FindName("panel1")));
            this._ctlBtnAdd = ((System.Windows.Controls.Button)(this.FindName("_ctlBtnAdd")));
            this._ctlBtnLoad = ((System.Windows.Controls.Button)(this.FindName("_ctlBtnLoad")));
            this.panel2 = ((System.Windows.Controls.StackPanel)(this.FindName("panel2")));
            this._ctlBtnCancel = ((System.Windows.Controls.Button)(this.FindName("_ctlBtnCancel")));
        }
    }
}

#pragma warning restore 1591
