/*
 * Holds eight state cells for one owning polar object and exposes each as a property: Standby,
 * New, Edit, Save, Delete, Cancel, LoadItem and Refresh. Each cell is registered in the base
 * holder's cell list in that order. The cells are created with no selection callbacks, so any
 * reaction to them comes from code that observes the holder. Dispose disposes the cells it names
 * and then the base holder, and does so only on the first call.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Interface.LogicalState;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit
{
  /// <summary>
  /// Provide UI Container control
  ///   Standby
  ///   New
  ///   Edit
  ///   
  ///   Delete
  ///   Cancel
  ///   Save
  ///   
  ///   LoadItem
  ///   Refresh
  /// </summary>
  public class NewEditDeleteSave_Cells_Holder<TEntity> : 
    CellsHolder<INewEditDeleteSave_CellList>, INewEditDeleteSave_CellList
    where TEntity : EntityBase2, new()
  {
    /// <summary>
    /// Fixed name seed reported by every instance of this holder.
    /// </summary>
    public override string NameSeed
    {
      get
      {
        return "NEDS-CellsHolder";
      }
    }

    bool Disposed;
    public ICell Standby { get; private set; } 
    public ICell New { get; private set; }
    public ICell Edit { get; private set; }
    public ICell Save { get; private set; }
    public ICell Delete { get; private set; }
    public ICell Cancel { get; private set; } 
    public ICell LoadItem { get; private set; }
    public ICell Refresh { get; private set; } 

    /// <summary>
    /// Each cell gets this holder as its parent and null selection callbacks. The order of the Add
    /// calls sets the cells' order in _CellsList.
    /// </summary>
    public NewEditDeleteSave_Cells_Holder(IPolar Owner)
      :base(Owner)
    {
      Standby = new Cell(this, _OnSelected: null, _OnUnSelected: null);
      New = new Cell(this, _OnSelected: null, _OnUnSelected: null);
      Edit = new Cell(this, _OnSelected: null, _OnUnSelected: null);
      Save = new Cell(this, _OnSelected: null, _OnUnSelected: null);
      Delete = new Cell(this, _OnSelected: null, _OnUnSelected: null);
      Cancel = new Cell(this, _OnSelected: null, _OnUnSelected: null);
      LoadItem = new Cell(this, _OnSelected: null, _OnUnSelected: null);
      Refresh = new Cell(this, _OnSelected: null, _OnUnSelected: null);

      _CellsList.Add(Standby);
      _CellsList.Add(New);
      _CellsList.Add(Edit);
      _CellsList.Add(Save);
      _CellsList.Add(Delete);
      _CellsList.Add(Cancel);
      _CellsList.Add(LoadItem);
      _CellsList.Add(Refresh);

      Standby.Name = "Standby";
      New.Name = "New";
      Edit.Name = "Edit";
      Save.Name = "Save";
      Delete.Name = "Delete";
      Cancel.Name = "Cancel";
      LoadItem.Name = "LoadItem";
    }



    /// <summary>
    /// The Disposed flag makes repeat calls do nothing. The cells are disposed before base.Dispose
    /// runs.
    /// </summary>
    public override void Dispose()
    {
      if (!Disposed)
      {
        Standby.Dispose();
        New.Dispose();
        Edit.Dispose();
        Save.Dispose();
        Delete.Dispose();
        Cancel.Dispose();
        Refresh.Dispose();
        base.Dispose();
        Disposed = true;

      }
    }
  }
}
