using System;
using System.Collections.Generic;
using System.IO;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.Log;
using ALROREX.Infrastructure.Interface.LogicalState;
using Xunit;

namespace BackEnd.Tests
{
    public class ALROREXInfrastructureInterfaceTests
    {
        /// <summary>
        /// The states are these static fields. A name outside them is refused with an Exception.
        /// </summary>
        class Steps : StateEnum<string>
        {
            public static readonly string Standby = "Standby";
            public static readonly string Edit = "Edit";
            public static readonly string Save = "Save";
        }

        interface ISwitchCells : ICellList
        {
            ICell On { get; }
            ICell Off { get; }
        }

        class SwitchCells : BipolarCellsHolder, ISwitchCells
        {
            public ICell On { get; private set; }
            public ICell Off { get; private set; }

            public SwitchCells(IPolar owner) : base(owner)
            {
                On = new Cell(this);
                // Off starts active, so the switch always has one active cell.
                Off = new Cell(this, true);
                _CellsList.Add(On);
                _CellsList.Add(Off);
                // Exactly one of On and Off stays active: deactivating On activates Off.
                new CellsExclusiveConstraint(this, true, true).AddCells(On, Off);
            }
        }

        class Switch : Bipolar<SwitchCells, ISwitchCells>
        {
            public Switch() : base(null) { }
            /// <summary>
            /// Created on first access and reused after that.
            /// </summary>
            public override SwitchCells Cells_Holder { get { return _Cells_Holder ?? (_Cells_Holder = new SwitchCells(this)); } }
        }

        class TestLogs : LogCategoriesBase<TestLogs>
        {
            /// <summary>
            /// Registered during static initialization. Registering the same name again returns the
            /// first category.
            /// </summary>
            public static readonly LogCategory Quiet = Register("Tests.Interface.Quiet", "filter tests");
            public static readonly LogCategory Busy = Register("Tests.Interface.Busy", "storage tests");
        }

        StateUnit<string> NewUnit()
        {
            // Every unit starts in Standby.
            return new StateUnit<string>(this, Steps.Standby, new Steps());
        }

        [Fact]
        public void State_unit_enters_allowed_states_and_refuses_vetoed_ones()
        {
            var unit = NewUnit();
            // Save is allowed only from Edit.
            unit.CanEnterStateCheckers.Add((u, s) => s != Steps.Save || u.State == Steps.Edit);

            Assert.False(unit.TryEnter(Steps.Save));
            Assert.True(unit.TryEnter(Steps.Edit));
            Assert.True(unit.TryEnter(Steps.Save));
            // LastState is the state that was just left.
            Assert.Equal(Steps.Edit, unit.LastState);
            Assert.Throws<Exception>(() => unit.Untyped_ChangeStateTo("Other"));
        }

        [Fact]
        public void Refused_direct_set_throws_unless_a_handler_takes_the_refusal()
        {
            var unit = NewUnit();
            unit.CanEnterStateCheckers.Add((u, s) => s != Steps.Save);
            // Without a StateCannotChangedErrorHandler, setting a refused state throws.
            Assert.Throws<Exception>(() => unit.State = Steps.Save);

            string refused = null;
            // With a handler attached, the set does not throw: the handler gets the refused state
            // and State stays unchanged.
            unit.StateCannotChangedErrorHandler += (u, s) => refused = s;
            unit.State = Steps.Save;
            Assert.Equal(Steps.Save, refused);
            Assert.Equal(Steps.Standby, unit.State);
        }

        [Fact]
        public void States_queued_by_a_handler_run_after_it_in_order_with_their_data()
        {
            var unit = NewUnit();
            var seen = new List<string>();
            unit.StateChanged += u =>
            {
                seen.Add(u.State);
                if (u.State == Steps.Edit)
                {
                    // Inside a StateChanged handler a direct set throws. Queue the state instead;
                    // it runs after the handler returns.
                    Assert.Throws<Exception>(() => u.State = Steps.Save);
                    // The data is stored under "row", and GetStateData reads it back once the
                    // queue has run.
                    u.AddStateQueue(Steps.Save, "row", 5);
                }
            };

            unit.State = Steps.Edit;

            Assert.Equal(new[] { Steps.Edit, Steps.Save }, seen);
            Assert.Equal(5, unit.GetStateData("row"));
        }

        [Fact]
        public void Cancelled_change_keeps_the_state_and_reports_it()
        {
            var unit = NewUnit();
            string cancelled = null;
            unit.StateChanging += (u, s) => { if (s == Steps.Save) u.CancelStateChange(); };
            unit.StateCancelled += (u, s) => cancelled = s;

            // A change cancelled in StateChanging returns false, raises StateCancelled and sets
            // JustCancelled.
            Assert.False(unit.SetStateUncheck(Steps.Save));
            Assert.Equal(Steps.Save, cancelled);
            Assert.True(unit.JustCancelled);
            Assert.Equal(Steps.Standby, unit.State);
        }

        [Fact]
        public void Cell_handlers_refuse_changes_and_follow_their_trigger_state()
        {
            var cell = new Cell(this);
            bool allow = false;
            var activations = 0;
            var order = new List<string>();
            // This handler vetoes every change while allow is false.
            cell.AddHandler(new CellHandlerBlockSlim(this, (c, s, p) => allow, null, null, null, false));
            cell.AddHandler(new CellHandlerBlockSlim(this, null, (c, p) =>
            {
                activations++;
                order.Add("handler");
                // The returned delegate runs only after every handler, so the order is handler,
                // last, post.
                return (c2, state, revision) => order.Add("post");
            }, null, null, false));
            cell.AddHandler(new CellHandlerBlockSlim(this, null, (c, p) => { order.Add("last"); return null; }, null, null, false));

            Assert.False(cell.TryActive());
            // TryActive reports the veto as false, while Active throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => cell.Active());
            allow = true;
            Assert.True(cell.TryActive());
            // An already active cell returns false, and the handlers do not run again, so
            // activations stays at 1.
            Assert.False(cell.TryActive());
            Assert.True(cell.Deactive());

            Assert.False(cell.IsActive);
            Assert.Equal(1, activations);
            Assert.Equal(new[] { "handler", "last", "post" }, order);
        }

        [Fact]
        public void Bindable_cell_follows_the_cells_it_requires()
        {
            var a = new Cell(this);
            var b = new Cell(this);
            var bound = new BindableCell(this);
            // bound is active only while every required cell is active.
            bound.RequireCells(a, b);
            bound.ReEvaluate();
            Assert.False(bound.IsActive);

            a.Active();
            Assert.False(bound.IsActive);
            b.Active();
            Assert.True(bound.IsActive);
            a.Deactive();
            Assert.False(bound.IsActive);
        }

        [Fact]
        public void Bipolar_keeps_one_active_cell()
        {
            var sw = new Switch();

            sw.Cells.On.Active();
            Assert.Same(sw.Cells.On, sw.ActiveCell);
            Assert.False(sw.Cells.Off.IsActive);

            sw.Cells.On.Deactive();
            Assert.True(sw.Cells.Off.IsActive);
            Assert.Same(sw.Cells.Off, sw.ActiveCell);
            Assert.False(sw.CellsLocked);
        }

        [Fact]
        public void Constraint_and_tied_synchronizer_refuse_what_the_other_cell_does_not_allow()
        {
            var edit = new Cell(this);
            var loaded = new Cell(this);
            // edit may be active only while loaded is active.
            new CellConstraint(this, edit, true, loaded, true);
            Assert.False(edit.TryActive());
            loaded.Active();
            Assert.True(edit.TryActive());

            var close = new Cell(this);
            // The checker refuses activation, since s is true. A tied synchronizer then makes
            // close refuse as well.
            var childClose = new Cell(this, false, (c, s, p) => !s);
            new CellSynchronizer(this, close, true, childClose, true, CellSyncMode.OneWay) { TiedTogether = true };
            Assert.False(close.TryActive());
        }

        [Fact]
        public void Synchronizers_pass_changes_one_way_or_back_and_forth()
        {
            var loggedIn = new Cell(this);
            var loggedOut = new Cell(this, true);
            // Revert with AutoReverse: activating either cell deactivates the other.
            new CellSynchronizer(this, loggedIn, false, loggedOut, true, CellSyncMode.Revert) { AutoReverse = true };
            var faulted = new Cell(this);
            // Chained with the revert pair: activating faulted ends loggedIn, which in turn
            // activates loggedOut.
            new CellSynchronizer(this, faulted, true, loggedIn, false, CellSyncMode.Synchronized);

            loggedIn.Active();
            Assert.False(loggedOut.IsActive);
            loggedOut.Active();
            Assert.False(loggedIn.IsActive);
            loggedIn.Active();
            faulted.Active();
            Assert.True(loggedOut.IsActive);
            loggedOut.Deactive();
            Assert.True(faulted.IsActive);
        }

        [Fact]
        public void Exclusive_cells_leave_one_in_state_and_hand_it_on()
        {
            var standby = new Cell(this, true);
            var next = new Cell(this);
            var last = new Cell(this);
            new CellsExclusiveConstraint(this, true, true).AddCells(standby, next, last);

            // Activating next ends standby. Deactivating next then hands the state on to last, not
            // back to standby.
            next.Active();
            Assert.False(standby.IsActive);
            next.Deactive();
            Assert.True(last.IsActive);
        }

        [Fact]
        public void Category_names_register_once()
        {
            // Forces TestLogs' static fields to run, so the categories are registered before they
            // are looked up.
            LogCategoriesBase<TestLogs>.AssureLog();
            Assert.Same(TestLogs.Quiet, LogManager.Instance.RegisterCategory(new LogCategory("Tests.Interface.Quiet", "again")));
            Assert.Same(TestLogs.Quiet, LogManager.Instance.Categories["Tests.Interface.Quiet"]);
        }

        [Fact]
        public void Storage_filters_take_the_category_rule_before_the_defaults()
        {
            var settings = LogManager.Instance.FilterSettings;
            var verbose = new LogEntry { Priority = LogEntryPriority.Verbose };
            // The default rule drops Verbose and passes Warning.
            Assert.False(TestLogs.Quiet.TestAddLog(verbose));
            Assert.True(TestLogs.Quiet.TestAddLog(new LogEntry { Priority = LogEntryPriority.Warning }));

            // LogStorageId -1 with a category name overrides the default for that category only;
            // Busy keeps the default.
            settings.Set(new LogFilterStorageSettingsItem { LogStorageId = -1, CategoryName = "Tests.Interface.Quiet", Enabled = true, MinPriority = LogEntryPriority.Verbose });
            Assert.True(TestLogs.Quiet.TestAddLog(verbose));
            Assert.False(TestLogs.Busy.TestAddLog(new LogEntry { Priority = LogEntryPriority.Verbose }));

            // Enabled false blocks every priority, even Highest.
            settings.Set(new LogFilterStorageSettingsItem { LogStorageId = -1, CategoryName = "Tests.Interface.Quiet", Enabled = false });
            Assert.False(TestLogs.Quiet.TestAddLog(new LogEntry { Priority = LogEntryPriority.Highest }));
            // LogManager is shared by all tests, so the rule goes back to null, which falls back
            // to the defaults.
            settings.Get(-1, "Tests.Interface.Quiet", false).Enabled = null;
        }

        [Fact]
        public void Memory_storage_cleans_itself_down_to_its_keep_threshold()
        {
            // The shared memory storage may already hold entries from other tests, so counts are
            // taken relative to before.
            var memory = LogManager.Instance.Storages[0];
            int before = memory.EntryCount;
            TestLogs.Busy.AddLog("one", LogEntryPriority.Warning);
            Assert.Equal(before + 1, memory.EntryCount);

            // Going past MaxThreshold makes the storage clean itself down to KeepThreshold.
            for (int i = memory.EntryCount; i <= memory.Info.MaxThreshold; i++)
                TestLogs.Busy.AddLog("more", LogEntryPriority.Warning);
            Assert.Equal(memory.Info.KeepThreshold, memory.EntryCount);
        }

        [Fact]
        public void Viewer_profile_shows_by_category_rule_then_default()
        {
            var profile = new LogFilterViewerProfile();
            var entry = new LogEntryViewItem { Category = TestLogs.Quiet, Priority = LogEntryPriority.Normal };
            Assert.True(profile.CheckPassRule(entry));

            // The empty category name sets the default rule: a Warning minimum hides this Normal
            // entry.
            profile.Set("", true, LogEntryPriority.Warning, 0);
            Assert.False(profile.CheckPassRule(entry));
            // A rule for the category takes precedence over the default.
            profile.Set("Tests.Interface.Quiet", true, LogEntryPriority.Low, 0);
            Assert.True(profile.CheckPassRule(entry));
            // Enabled null drops the category rule back to the default, and the clone keeps that.
            profile.Get("Tests.Interface.Quiet", false).Enabled = null;
            Assert.False(profile.Clone().CheckPassRule(entry));
        }

        [Fact]
        public void Filter_settings_are_saved_and_read_back()
        {
            // A unique temp file, so parallel runs never share settings.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var settings = new LogFilterSettings(file);
            settings.Set(new LogFilterStorageSettingsItem { LogStorageId = 1, CategoryName = "Sync", Enabled = false, MinPriority = LogEntryPriority.High, MinUserPriority = 2 });
            settings.ViewerIndexes["Default"] = LogFilterViewerProfile.CreateProfile_Default();
            Assert.True(settings.SaveSettings());

            var read = LogFilterSettings.Load(file);
            // The file is deleted right after loading, before any assert can fail.
            File.Delete(file);
            var item = read.Get(1, "Sync", false);
            Assert.False(item.Enabled.Value);
            Assert.Equal(LogEntryPriority.High, item.MinPriority);
            Assert.Equal(2, item.MinUserPriority);
            Assert.True(read.ViewerIndexes["Default"].Get("", false).Enabled.Value);
        }
    }
}
