using System;
using SCSFContrib.CompositeUI.WPF;
using System.Collections.ObjectModel;

namespace ALROREX.Infrastructure.Interface.Services 
{
    public interface IView : SCSFContrib.CompositeUI.WPF.IView
    {
        /// <summary>
        /// The object and EventArgs signatures let these methods be attached directly as event
        /// handlers.
        /// </summary>
        void LoadDefaultData(object sender, EventArgs e);
        void Refresh(object sender, EventArgs e);
        void SaveData(object sender, EventArgs e);
        /// <summary>
        /// Callers can check this before closing or refreshing the view so edits are not lost.
        /// </summary>
        bool HasUnsavedData();

        /// <summary>
        /// Method call used to tell this prospective child control that the
        /// Parent parameter is its parent in the hierarchy
        /// </summary>
        void NotifyBeingChildControlOf(ALROREX_UserControl Parent);

        ALROREX_UserControl Parent_ALROREX_UserControl { get; }

        ReadOnlyCollection<ALROREX_UserControl> Children_ALROREX_UserControls { get; }

        ALROREX_UserControl_Info Info { get; }

        event EventHandler<EventArgs> Closed;
        /// <summary>
        /// Lets a host refuse to close the view while actions are still running.
        /// </summary>
        bool HasActionItemsRunning { get; }
    }
}
