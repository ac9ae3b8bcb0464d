/*
 * Provides entry points for placing child elements into the master, detail and shared areas. Each
 * method hands the element to its delegate field when one is assigned and does nothing else.
 * Otherwise it creates the area on demand through the matching public property, whose setter lays
 * the grid out again, and then adds the element into it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    public partial class MasterDetail
    {

        public void Add2Master(UIElement ui)
        {
            // A handler assigned here replaces the built-in placement entirely, including the
            // creation of Master when it is null.
            if (Action_Add2Master != null)
            {
                Action_Add2Master(ui);
                return;
            }

            //tao moi neu use k tao
            if (Master == null)
                Master = new DockPanel() { LastChildFill = true };
            //neu Master la panel
            if (Master is System.Windows.Controls.Panel)
            {
                // A panel accepts any number of children; in the DockPanel created above the last
                // child fills, so the most recently added element takes the remaining space.
                Panel panel = (System.Windows.Controls.Panel)Master;
                panel.Children.Add(ui);
            }
            //neu Master la contentcontrol
            else if (Master is ContentControl)
            {
                ContentControl content = (ContentControl)Master;
                // Debug.Assert fires only in debug builds; in a release build the existing content
                // is simply replaced by ui.
                Debug.Assert(content.Content == null, "Master is ContentControl. It can not conatain 2 UI");
                content.Content = ui;
            }
        }

        /// <summary>
        /// Optional overrides for Add2Master, Add2Detail and Add2Shared; null means the default
        /// placement is used.
        /// </summary>
        public Action<UIElement> Action_Add2Master;
        public Action<UIElement> Action_Add2Detail;
        public Action<UIElement> Action_Add2Shared;
        public void Add2Detail(UIElement ui)
        {
            if (Action_Add2Detail != null)
            {
                Action_Add2Detail(ui);
                return;
            }

            //tao moi neu use k tao
            if (Details == null)
                Details = new DockPanel();
            //neu Details la panel
            if (Details is System.Windows.Controls.Panel)
            {
                Panel panel = (System.Windows.Controls.Panel)Details;
                panel.Children.Add(ui);
            }
            //neu Details la contentcontrol
            else if (Details is ContentControl)
            {
                ContentControl content = (ContentControl)Details;
                Debug.Assert(content.Content == null, "Details is ContentControl. It can not conatain 2 UI");
                content.Content = ui;
            }
        }

        public void Add2Shared(UIElement ui)
        {
            if (Action_Add2Shared != null)
            {
                Action_Add2Shared(ui);
                return;
            }
            // Assigning Shared runs UpdateSharedLocation, so the new StackPanel is docked into the
            // master or detail panel before ui is added to it.
            if (Shared == null)
                Shared = new StackPanel();
            if (Shared != null)
            {
                Panel panel = Shared;
                panel.Children.Add(ui);
            }
        }
    }
}
