/*
 * User control that shows an exception's message, its inner exception's message and its stack
 * trace as text. If building that text throws, that error's message is shown in a message box
 * instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Viewer;

namespace ExceptionHelper
{
    /// <summary>
    /// Interaction logic for ErrorReport.xaml
    /// </summary>
    public partial class ErrorReport : UserControl, IView
    {
        public ErrorReport()
        {
            InitializeComponent();
        }
        public void SetException(Exception e)
        {
            try
            {
                // The inner part is left empty when there is no inner exception.
                TextBox_Exception.Text = string.Format("Error: {0} \n\n Inner: {1} \n\n Track: {2}", e.Message, e.InnerException == null ? "" : e.InnerException.Message, e.StackTrace);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
