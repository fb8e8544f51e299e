/*
 * Modal dialog that edits a single double, DeadAreaVal, which the constructor seeds and the XAML
 * binds against the window itself. One button handler sets DialogResult to true and the other to
 * false; either closes the window, and ShowDialog returns that value. The caller can then read
 * DeadAreaVal.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace DIDOSettingPage.View.Windows
{
    public partial class DeadAreaSettingWindow : Window, INotifyPropertyChanged, IComponentConnector
    {
        private double _deadAreaVal;
        public DeadAreaSettingWindow(double dbVal)
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.InitializeComponent();
            // DataContext is set before the initial value, so the assignment below raises
            // PropertyChanged to bindings already attached to this window.
            this.DataContext = this;
            this.DeadAreaVal = dbVal;
        }
        public double DeadAreaVal
        {
            get { return _deadAreaVal; }
            set { _deadAreaVal = value; OnPropertyChanged("DeadAreaVal"); }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
