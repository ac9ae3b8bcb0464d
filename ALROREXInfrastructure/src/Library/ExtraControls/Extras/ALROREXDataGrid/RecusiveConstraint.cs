/*
 * Groups controls of one kind in a list so a subclass can wire rules between them. The menu-item
 * version makes its items behave like radio buttons: the constructor stores the items, then
 * SetupLogic hooks their Checked events and checks the first one.
 */
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class RecusiveConstraint<TControl>  
    {
        public RecusiveConstraint()
        {
            Controls = new List<TControl>();
        }

        public IList<TControl> Controls { get; protected set; }

        public virtual void SetupLogic()
        {
        }
    }

    public class RecusiveConstraintMenuItems : RecusiveConstraint<MenuItem>
    {
        #region -- Constructor --
        public RecusiveConstraintMenuItems(params MenuItem[] menuItems)
        {
            foreach (var menuItem in menuItems)
            {
                Controls.Add(menuItem);
            }
            // Must run after the items are added, as it hooks only what Controls holds at that
            // moment.
            SetupLogic();
        }

        public override void SetupLogic()
        { // ---- Setup the logic ----
            // When any MenuItem in the collection is checked, uncheck all others in the collection
            foreach (var menuItem in Controls)
            {
                // Handlers are attached before the first item is checked, so that initial check
                // already runs the handler and unchecks the rest.
                menuItem.Checked += new RoutedEventHandler(this.m_MenuItem_Checked);
            }

            // Check the first item by default
            if (Controls.Count > 0)
            {
                Controls[0].IsCheckable = true;
                Controls[0].IsChecked = true;
            }
        }
        #endregion

        #region -- Event Handler --
        private void m_MenuItem_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var menuItem in Controls)
            {
                if (menuItem != sender)
                {
                    menuItem.IsCheckable = true;
                    menuItem.IsChecked = false;
                }
                else
                {   // To save from checking again, keeping the view consistent
                    // The checked item becomes non-checkable so a further click cannot toggle it
                    // off and leave nothing checked.
                    menuItem.IsCheckable = false;
                }
            }
        }
        #endregion
    }
}
