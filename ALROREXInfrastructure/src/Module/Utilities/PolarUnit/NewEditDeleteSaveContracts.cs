/*
 * Contracts for a new, edit, delete and save unit over LLBLGen entities. The entity handler is a
 * set of replaceable delegates that create, load, delete and save an entity, with saving returning
 * a CrudEntityResult. Separate holders expose the action cells, the actions with their confirm and
 * can-predicates, the state cells, and the UI parts: invokers, list view, lockers, paging
 * navigator, filter panel and detail elements.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;
using ALROREX.Infrastructure.Library.Controls;
using ALROREX.Infrastructure.Module.Utilities.Filter;
using ALROREX.Infrastructure.Module.Utilities.Paging;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit
{
    /// <summary>
    /// The new() constraint lets implementers create TEntity directly, and NewEntity can still be
    /// swapped for another factory.
    /// </summary>
    public interface ILLBLGen_EntityHandler<TEntity> where TEntity : EntityBase2, new()
    {
        string PrimaryKeyName { get; }

        Func<TEntity> NewEntity { get; set; }

        /// <summary>
        /// The by-id delegates take an int, so they only fit int keys; the delegates that take an
        /// entity do not depend on the key type.
        /// </summary>
        Func<int, TEntity> LoadEntityById { get; set; }

        Func<TEntity, TEntity> LoadEntity { get; set; }

        Func<int, bool> DeleteEntityById { get; set; }

        Func<TEntity, bool> DeleteEntity { get; set; }

        Func<TEntity, CrudEntityResult<TEntity>> SaveEntity { get; set; }
    }

    public interface INewEditDeleteSave_ActionItemCells_Holder
    {
        ALROREX_UserControl Parent { get; }

        ActionItemCell Standby { get; }

        ActionItemCell New { get; }

        ActionItemCell Edit { get; }

        ActionItemCell Save { get; }

        ActionItemCell Delete { get; }

        ActionItemCell Cancel { get; }

        ActionItemCell LoadItem { get; }

        ActionItemCell Refresh { get; }
    }

    public interface INewEditDeleteSave_Actions_Holder
    {
        Action<ActionItemCell> Action_NewPrepare { get; }

        /// <summary>
        /// The three can-predicates are settable while the other members are get-only, so a caller
        /// can replace just these on an existing holder.
        /// </summary>
        Func<ActionItemCell, bool> Action_CanEdit { get; set; }

        Action<ActionItemCell> Action_Edit { get; }

        /// <summary>
        /// Only Save and Delete have a confirm predicate besides their can-predicate; New, Edit and
        /// Cancel have neither.
        /// </summary>
        Func<ActionItemCell, bool> Action_ConfirmSave { get; }

        Func<ActionItemCell, bool> Action_CanSave { get; set; }

        Action<ActionItemCell> Action_Save { get; }

        Func<ActionItemCell, bool> Action_ConfirmDelete { get; }

        Func<ActionItemCell, bool> Action_CanDelete { get; set; }

        Action<ActionItemCell> Action_Delete { get; }

        Action<ActionItemCell> Action_LoadDetail { get; }

        Action<ActionItemCell> Action_Cancel { get; }

        Action<ActionItemCell> Action_Refresh { get; }
    }

    public interface INewEditDeleteSave_CellList : ICellList
    {
        ICell Standby { get; }

        ICell New { get; }

        ICell Edit { get; }

        ICell Save { get; }

        ICell Delete { get; }

        ICell Cancel { get; }

        ICell LoadItem { get; }

        ICell Refresh { get; }
    }

    public interface INewEditDeleteSave_UIControls_Holder
    {
        ALROREX_UserControl Parent { get; }

        /// <summary>
        /// Nullable, so null is a distinct state apart from all three Visibility values.
        /// </summary>
        Visibility? DisabledDisplay { get; }

        FrameworkElement NewInvoker { get; }

        FrameworkElement EditInvoker { get; }

        FrameworkElement SaveInvoker { get; }

        FrameworkElement DeleteInvoker { get; }

        FrameworkElement CancelInvoker { get; }

        FrameworkElement RefreshInvoker { get; }

        ListView ListView_Items { get; }

        ControlLocker UILocker_EntityListView { get; }

        List<ControlLocker> UILockers_EntityMasterDetail { get; }

        PagingNavigator2 EntityPagingNavigator { get; }

        FilterPanel EntityFilter { get; }

        FrameworkElement[] EntityMasterDetails { get; }

        /// <summary>
        /// Settable, so the data context of the detail elements can be replaced from outside the
        /// holder.
        /// </summary>
        object EntityMasterDetailsDataContext { get; set; }

        void SaveListViewLastSelectedIndex();

        void RestoreListViewLastSelectedIndex();

        void RemoveListViewLastSelectedIndex();

        bool PagingInitialRefreshed { get; set; }

        /// <summary>
        /// Exposed as an int?, so callers must handle null before using it as an index.
        /// </summary>
        int? ListViewLastSelectedIndex { get; }
    }
}
