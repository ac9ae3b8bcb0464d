using System.Windows;
using WelviNix;

namespace SuperMartPos {
    public partial class Pos_Touch : Window {
        public Pos_Touch() {
            InitializeComponent();
        }
        /// <summary>
        /// Products sent from the touch menu join the sale list in the order they were picked.
        /// </summary>
        public void TouchMenuItem_Click(MaterialInfo[] items) {
            foreach (MaterialInfo m in items)
                ListView_Items.Items.Add(m);
        }
    }
}
