/*
 * Builds and configures a tree of folders and nodes. The extension methods push required cells
 * down a folder. If its element list does not exist yet, the cells are queued in the folder's own
 * lists. Otherwise they go to each direct node and, recursively, to each subfolder. The attribute
 * copies its non-null title, command and icon onto an element. The builder creates the root
 * folder, names it after its type, runs low and then high initialization, and re-evaluates its
 * managed folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom;
using Microsoft.Practices.CompositeUI;
using System.Windows.Controls;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Interface
{
  public static class NDBFolderExtension
  {
    public static TNDBFolder RecursivelyRequires<TNDBFolder>(this TNDBFolder This, params ICell[] cells) where TNDBFolder : NDBFolder
    {
      // A null ElementList means there are no children to walk yet, so the cells are kept in
      // listRequiredCells on this folder instead.
      if (This.ElementList == null)
        This.listRequiredCells.AddRange(cells);
      else
      {
        foreach (NDBNode node in This.Nodes.Values)
          node.Require(cells);
        foreach (NDBFolder folder in This.Folders.Values)
          folder.RecursivelyRequires(cells);
      }
      return This;
    }
    public static TNDBFolder RecursivelyRequires<TNDBFolder>(this TNDBFolder This, params AclNode[] aclnodes) where TNDBFolder : NDBFolder
    {
      // Each ACL node contributes its access cell; from here on the logic matches the ICell
      // overload.
      ICell[] cells = aclnodes.Select(n => n.access).ToArray();
      if (This.ElementList == null)
        This.listRequiredCells.AddRange(cells);
      else
      {
        foreach (NDBNode node in This.Nodes.Values)
          node.Require(cells);
        foreach (NDBFolder folder in This.Folders.Values)
          folder.RecursivelyRequires(cells);
      }
      return This;
    }
    /// <summary>
    /// Mirrors RecursivelyRequires but fills listEnabledRequiredCells and calls EnabledRequires on
    /// nodes.
    /// </summary>
    public static TNDBFolder RecursivelyEnabledRequires<TNDBFolder>(this TNDBFolder This, params ICell[] cells) where TNDBFolder : NDBFolder
    {
      if (This.ElementList == null)
        This.listEnabledRequiredCells.AddRange(cells);
      else
      {
        foreach (NDBNode node in This.Nodes.Values)
          node.EnabledRequires(cells);
        foreach (NDBFolder folder in This.Folders.Values)
          folder.RecursivelyEnabledRequires(cells);
      }
      return This;
    }
    public static TNDBFolder RecursivelyEnabledRequires<TNDBFolder>(this TNDBFolder This, params AclNode[] aclnodes) where TNDBFolder : NDBFolder
    {
      ICell[] cells = aclnodes.Select(n=>n.access).ToArray() ;
      if (This.ElementList == null)
        This.listEnabledRequiredCells.AddRange(cells);
      else
      {
        foreach (NDBNode node in This.Nodes.Values)
          node.EnabledRequires(cells);
        foreach (NDBFolder folder in This.Folders.Values)
          folder.RecursivelyEnabledRequires(cells);
      }
      return This;
    }
  }
  public abstract class NDBElementAttribute:Attribute
  {

    public string Title;
    public string Command;
    public string Icon;
    /// <summary>
    /// The parameter order is command, title, icon, which differs from the field order. Any
    /// argument passed as null leaves the element's existing value untouched in Apply.
    /// </summary>
    public NDBElementAttribute(string command, string title, string icon)
    {
        Title = title;
        Command = command;
        Icon = icon;
    }
    internal virtual void Apply(NDBElement element)
    {
      if (Title != null) element.Title = Title;
      if (Command != null) element.Command = Command;
      if (Icon != null) element.Icon = Icon;
    }
  }

  public class NDBBuilder
  {
    public TNDBFolder Build<TNDBFolder>(WorkItem WorkItem, string IconPath) where TNDBFolder : NDBFolder, new()
    {
      NDBBuilderContext context = new NDBBuilderContext(WorkItem, IconPath);
      TNDBFolder root = new TNDBFolder();
      root._Name = typeof(TNDBFolder).Name;
      // LowInitialize receives the context holding the work item and icon path, HighInitialize
      // follows, and ReEvaluate runs last on the initialized root.
      root.LowInitialize(context);
      root.HighInitialize();
      root.ManagedCabFolder.ReEvaluate();
      return root;
    }
  }
}
