/*
 * A WPF UserControl subclass that adds no behaviour of its own.
 */
using System.Windows.Controls;

namespace VMUserControls
{
    public class VMUserControl : UserControl
    {
        /// <summary>
        /// Does no setup beyond the base UserControl constructor.
        /// </summary>
        public VMUserControl()
            : base()
        {
        }
    }
}
