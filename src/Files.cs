/*
 * Holds the displayed fields of one file entry for data binding. Every property setter stores its
 * value and then calls OnPropertyChanged with that property's own name, so bound controls re-read
 * it. The event fires on each assignment, even when the new value equals the old one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace SilverlightApplication1
{
    public class Files : INotifyPropertyChanged
    {
        private string encoding;
        public string Encoding
        {
            get { return encoding; }
            set
            {
                encoding = value;
                // The string passed must match the property name exactly, or bindings on this
                // property keep showing the old value.
                this.OnPropertyChanged("Encoding");
            }
        }
        private string playOrder;
        public string PlayOrder
        {
            get { return playOrder; }
            set
            {
                playOrder = value;
                this.OnPropertyChanged("PlayOrder");
            }
        }
        private bool hidden;
        public bool Hidden
        {
            get { return hidden; }
            set
            {
                hidden = value;
                this.OnPropertyChanged("Hidden");
            }
        }
        private string status;
        public string Status
        {
            get { return status; }
            set
            {
                status = value;
                this.OnPropertyChanged("Status");
            }
        }
        private string title;
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                this.OnPropertyChanged("Title");
            }
        }
        private string size;
        public string Size
        {
            get { return size; }
            set
            {
                size = value;
                this.OnPropertyChanged("Size");
            }
        }
        private string action;
        public string Action
        {
            set { action = value; this.OnPropertyChanged("Action"); }
            get { return action; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private bool fileOper;
        public bool FileOper
        {
            set { fileOper = value; this.OnPropertyChanged("FileOper"); }
            get { return fileOper; }
        }
        /// <summary>
        /// Replacing the whole list raises FileSize, but adding to or removing from the existing
        /// list raises nothing, so bound views will not see those edits.
        /// </summary>
        private List<string> fileSize;
        public List<string> FileSize
        {
            set { fileSize = value; this.OnPropertyChanged("FileSize"); }
            get { return fileSize; }
        }
        private string fileName;
        public string FileName
        {
            set { fileName = value; this.OnPropertyChanged("FileName"); }
            get { return fileName; }
        }
        /// <summary>
        /// This is the single raising point for every property. The sender is this instance, and
        /// the argument carries only the property name, not the old or new value.
        /// </summary>
        private void OnPropertyChanged(string property)
        {
            // With no subscribers the event field is null, and invoking it would throw a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

    }
}
