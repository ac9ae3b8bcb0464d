/*
 * Holds the controls of a simple master screen with no detail part: the parent, the master data
 * grid, edit, apply and cancel invokers, and one locker. The constructor sets only the parent, so
 * Setup must be called to fill in the rest, and Setup replaces the parent as well.
 */
namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit.SimpleMasterPolar {
	using ALROREX.Infrastructure.Interface;
	using ALROREX.Infrastructure.Library.Controls;
	using ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid;
	using System.Reflection;
	using System.Windows;

	public class SimpleMaster_UIControls {
		public SimpleMaster_UIControls(ALROREX_UserControl parent) {
			this.Parent = parent;
		}

		/// <summary>
		/// Until this is called, every member except Parent is null.
		/// </summary>
		public void Setup(ALROREX_UserControl parent, ALROREXDataGrid masterGrid, FrameworkElement invoker_Edit, FrameworkElement invoker_Apply, FrameworkElement invoker_Cancel, ControlLocker uiLocker_Master) {
			this.Parent = parent;
			this.MasterGrid = masterGrid;
			this.Invoker_Edit = invoker_Edit;
			this.Invoker_Apply = invoker_Apply;
			this.Invoker_Cancel = invoker_Cancel;
			this.UILocker_Master = uiLocker_Master;
		}

		/// <summary>Gets the parent.</summary>
		public ALROREX_UserControl Parent { get; protected set; }
		public ALROREXDataGrid MasterGrid { get; protected set; }

		public FrameworkElement Invoker_Edit { get; protected set; }
		public FrameworkElement Invoker_Apply { get; protected set; }
		public FrameworkElement Invoker_Cancel { get; protected set; }

		public ControlLocker UILocker_Master { get; protected set; } // simple master no details
	}
}
