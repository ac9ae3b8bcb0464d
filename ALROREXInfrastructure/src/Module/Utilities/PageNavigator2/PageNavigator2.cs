/*
 * Runs a paging bar as a small set of seven cells: an idle Standby cell plus First, Pre, Next,
 * Last, Goto and Refresh. The cell holder creates and owns these cells. The polar unit wires UI
 * invokers to them, adds them to one exclusive constraint and one handler block, and routes each
 * cell's action to the matching method on the supplied actions holder. Once any of the six command
 * cells becomes active, the state handler reactivates Standby. The constructor builds the cell
 * holder, then calls SetLogic, then Init.
 */
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;
using System;
using System.Linq;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.PageNavigator2
{
	/// <summary>
	/// Creates the seven cells and also adds each one to the base list, so the base holder sees all
	/// of them.
	/// </summary>
	public class Paging_Cells_Holder : CellsHolder<IPaging_CellList>, IPaging_CellList
	{
		/// <summary>
		/// Guards Dispose so that a second call disposes neither the cells nor the base holder
		/// again.
		/// </summary>
		bool Disposed = false;
		public override string NameSeed { get { return "NEDS~Cells"; } }

		public ICell Standby { get; private set; }
		public ICell First { get; private set; }
		public ICell Pre { get; private set; }
		public ICell Next { get; private set; }
		public ICell Last { get; private set; }
		public ICell Goto { get; private set; }
		public ICell Refresh { get; private set; }

		public Paging_Cells_Holder(IPolar Owner):base(Owner)
		{
			// Every cell is built with the same arguments, so the cells differ only in which
			// property holds them.
			Standby = new Cell(this, false, null, null, true);
			First = new Cell(this, false, null, null, true);
			Pre = new Cell(this, false, null, null, true);
			Next = new Cell(this, false, null, null, true);
			Last = new Cell(this, false, null, null, true);
			Goto = new Cell(this, false, null, null, true);
			Refresh = new Cell(this, false, null, null, true);

			_CellsList.Add(Standby);
			_CellsList.Add(First);
			_CellsList.Add(Pre);
			_CellsList.Add(Next);
			_CellsList.Add(Last);
			_CellsList.Add(Goto);
			_CellsList.Add(Refresh);
		}

		/// <summary>
		/// Disposes the seven cells before the base holder, then sets the flag so later calls do
		/// nothing.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed)
			{

				Standby.Dispose();
				First.Dispose();
				Pre.Dispose();
				Next.Dispose();
				Last.Dispose();
				Goto.Dispose();
				Refresh.Dispose();

				base.Dispose();

				Disposed = true;
			}

		}
	}

	public class Paging_PolarUnit : Multipolar<Paging_Cells_Holder, IPaging_CellList>
	{
		protected CellInvoker CI_First;
		protected CellInvoker CI_Pre;
		protected CellInvoker CI_Next;
		protected CellInvoker CI_Last;
		protected CellInvoker CI_Goto;
		protected CellInvoker CI_Refresh;

		public virtual Paging_UIControls_Holder UIControls_Holder { get; protected set; }
		public virtual IPaging_Actions_Holder Actions_Holder { get; protected set; }
		public virtual Paging_ActionItemCells_Holder ActionItemCells_Holder { get; protected set; }


		override public Paging_Cells_Holder Cells_Holder { get { return _Cells_Holder; } }

		override public void SetChildrenNames()
		{
			if (Cells_Holder != null)
				Cells_Holder.Name = "CellsHolder";
		}

		#region SetLogic
		static Func<ActionItemCell, CellPath, PostStateChanged> SpecificCanExecute;
		/// <summary>
		/// The UI holder's Parent is the owner passed to the base, to the action item holder and to
		/// every invoker, so UIControls_Holder and its Parent must not be null.
		/// </summary>
		public Paging_PolarUnit(Paging_UIControls_Holder UIControls_Holder, IPaging_Actions_Holder ActionsHolder)
			: base(UIControls_Holder.Parent)
		{
			Actions_Holder = ActionsHolder;
			this.UIControls_Holder = UIControls_Holder;

			// Must run before ActionItemCells_Holder is built and before SetLogic, because both
			// read Cells_Holder.
			_Cells_Holder = new Paging_Cells_Holder(this);

			ActionItemCells_Holder = new Paging_ActionItemCells_Holder(UIControls_Holder.Parent, Cells_Holder, UIControls_Holder, null);

			// All wiring is done before Init activates Standby, so even the first activation
			// passes through GenericCanEnterState and GenericStateChanged.
			SetLogic();
			Init();
		}

		/// <summary>
		/// An invoker is created only when the UI holder supplies the matching invoker control, so
		/// any CI_ field may stay null, and every later use checks for this.
		/// </summary>
		virtual public void SetLogic()
		{
			// Sync
			new CellSynchronizer(this, UIControls_Holder.Parent.PolarUnit.Cells.Refresh, true, base.Cells.Refresh, true);



			// UI controller
			if (UIControls_Holder.FirstInvoker != null)
				CI_First = new CellInvoker(UIControls_Holder.Parent, Cells_Holder.First, true, UIControls_Holder.FirstInvoker);

			if (UIControls_Holder.PreInvoker != null)
				CI_Pre = new CellInvoker(UIControls_Holder.Parent, Cells_Holder.Pre, true, UIControls_Holder.PreInvoker);

			if (UIControls_Holder.NextInvoker != null)
				CI_Next = new CellInvoker(UIControls_Holder.Parent, Cells_Holder.Next, true, UIControls_Holder.NextInvoker);

			if (UIControls_Holder.LastInvoker != null)
				CI_Last = new CellInvoker(UIControls_Holder.Parent, Cells_Holder.Last, true, UIControls_Holder.LastInvoker);

			if (UIControls_Holder.GotoInvoker != null)
				CI_Goto = new CellInvoker(UIControls_Holder.Parent, Cells_Holder.Goto, true, UIControls_Holder.GotoInvoker);

			if (UIControls_Holder.RefreshInvoker != null)
				CI_Refresh = new CellInvoker(UIControls_Holder.Parent, Cells_Holder.Refresh, true, UIControls_Holder.RefreshInvoker);

			// ReverseStateWhenDone is switched off on each invoker that was created; the move back
			// to Standby comes from GenericStateChanged.
			if (CI_First != null)
				CI_First.ReverseStateWhenDone = false;

			if (CI_Pre != null)
				CI_Pre.ReverseStateWhenDone = false;

			if (CI_Next != null)
				CI_Next.ReverseStateWhenDone = false;

			if (CI_Last != null)
				CI_Last.ReverseStateWhenDone = false;

			if (CI_Goto != null)
				CI_Goto.ReverseStateWhenDone = false;

			if (CI_Refresh != null)
				CI_Refresh.ReverseStateWhenDone = false;

			// The same seven cells go into both the exclusive constraint and the handler block, so
			// a new cell would need to be added in both places.
			var _MainEC = new CellsExclusiveConstraint(this, true, false)
								.AddCells(Cells_Holder.Standby, Cells_Holder.First, Cells_Holder.Pre, Cells_Holder.Next, Cells_Holder.Last, Cells_Holder.Goto, Cells_Holder.Refresh);

			var _Generic = new CellHandlerBlockSlim(this, GenericCanEnterState, GenericStateChanged);
			_Generic.AddOwnerCells(Cells_Holder.Standby, Cells_Holder.First, Cells_Holder.Pre, Cells_Holder.Next, Cells_Holder.Last, Cells_Holder.Goto, Cells_Holder.Refresh);

			// Each command cell gets its own CellConstraint tying it to Standby; Standby has no
			// constraint of its own.
			new CellConstraint(this, base.Cells.First, true, base.Cells.Standby, true);
			new CellConstraint(this, base.Cells.Pre, true, base.Cells.Standby, true);
			new CellConstraint(this, base.Cells.Next, true, base.Cells.Standby, true);
			new CellConstraint(this, base.Cells.Last, true, base.Cells.Standby, true);
			new CellConstraint(this, base.Cells.Goto, true, base.Cells.Standby, true);
			new CellConstraint(this, base.Cells.Refresh, true, base.Cells.Standby, true);


			if (CI_First != null) CI_First.Name = "New";
			if (CI_Pre != null) CI_Pre.Name = "Edit";
			if (CI_Next != null) CI_Next.Name = "Save";
			if (CI_Last != null) CI_Last.Name = "Delete";
			if (CI_Goto != null) CI_Goto.Name = "Cancel";
			_MainEC.Name = "MainEC";
			_Generic.Name = "Generic";



			// Action            
			ActionItemCells_Holder.First.AddAction((Caller, SenderLog) =>
			{
				// Each action passes the caller on to the actions holder and returns null.
				Actions_Holder.Action_First(Caller);

				return null;
			});

			ActionItemCells_Holder.Pre.AddAction((Caller, SenderLog) =>
			{
				Actions_Holder.Action_Pre(Caller);

				return null;
			});

			ActionItemCells_Holder.Next.AddAction((Caller, SenderLog) =>
			{
				Actions_Holder.Action_Next(Caller);

				return null;
			});

			ActionItemCells_Holder.Last.AddAction((Caller, SenderLog) =>
			{
				Actions_Holder.Action_Last(Caller);

				return null;
			});


			ActionItemCells_Holder.Goto.AddAction((Caller, SenderLog) =>
			{
				Actions_Holder.Action_Goto(Caller);

				// Goto and Refresh call DemoSleep after their action; First, Pre, Next and Last do
				// not.
				ActionItemExtension.DemoSleep();

				return null;
			});

			// Standby's action does nothing and returns null.
			ActionItemCells_Holder.Standby.AddAction((Caller, SenderLog) =>
			{

				return null;
			});

			ActionItemCells_Holder.Refresh.AddAction((Caller, SenderLog) =>
			{
				Actions_Holder.Action_Refresh(Caller);

				ActionItemExtension.DemoSleep();

				return null;
			});
		}



		virtual public void Init()
		{
			Cells_Holder.Standby.Active();
		}


		/// <summary>
		/// Standby, Goto, Refresh and any other cell can always be entered. First, Pre, Next and
		/// Last can be entered when their Func_Can delegate is null or returns true; for example,
		/// if Func_CanNext returns false, Next is refused.
		/// </summary>
		virtual protected bool GenericCanEnterState(ICell CellToActive, bool State, CellPath SenderLog)
		{
			if (CellToActive == Cells_Holder.Standby)
				return true;

			if (CellToActive == Cells_Holder.First)
			{
				return Actions_Holder.Func_CanFirst == null || Actions_Holder.Func_CanFirst();
			}

			if (CellToActive == Cells_Holder.Pre)
			{
				return Actions_Holder.Func_CanPre == null || Actions_Holder.Func_CanPre();
			}

			if (CellToActive == Cells_Holder.Next)
			{
				return Actions_Holder.Func_CanNext == null || Actions_Holder.Func_CanNext();
			}

			if (CellToActive == Cells_Holder.Last)
			{
				return Actions_Holder.Func_CanLast == null || Actions_Holder.Func_CanLast();
			}

			if (CellToActive == Cells_Holder.Goto)
			{
				return true;
			}

			// Refresh has no check of its own and reaches this line.
			return true;
		}

		/// <summary>
		/// Activating Standby clears its state data. Activating any of the six command cells
		/// reactivates Standby at once, so this handler runs a second time with Standby. The method
		/// returns null on every path.
		/// </summary>
		virtual protected PostStateChanged GenericStateChanged(ICell ActivedCell, CellPath SenderLog)
		{
			if (ActivedCell == Cells_Holder.Standby)
			{
				ActivedCell.RemoveAllStatesData();
			}

			else if (ActivedCell == Cells_Holder.First)
			{
				Cells_Holder.Standby.Active();
			}
			else if (ActivedCell == Cells_Holder.Pre)
			{
				Cells_Holder.Standby.Active();
			}
			else if (ActivedCell == Cells_Holder.Next)
			{
				Cells_Holder.Standby.Active();
			}
			else if (ActivedCell == Cells_Holder.Last)
			{
				Cells_Holder.Standby.Active();
			}
			else if (ActivedCell == Cells_Holder.Goto)
			{
				Cells_Holder.Standby.Active();
			}
			else if (ActivedCell == Cells_Holder.Refresh)
			{
				Cells_Holder.Standby.Active();
			}

			return null;
		}

		#endregion

	}
}
