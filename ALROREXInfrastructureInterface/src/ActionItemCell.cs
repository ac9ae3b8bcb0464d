 using System;
using System.Threading;
using System.Linq;
using System.Collections;
using ALROREX.Infrastructure.Interface.LogicalState;
namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// Couples a background ActionItem to a set of logical cells, so each run moves through
    /// Preparing, Running, Finished and Standby, and a failure raises ExceptionThrown.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    public class ActionItemCell : Multipolar<ActionItemCell_CellsHolder, IActionItemCell_CellList>, IActionItem
    {
        #region ActionItemCell Fields

        /// <summary>
        /// Data keys under which MainExceptionAction stores the exception and this instance on the
        /// ExceptionThrown cell before raising it.
        /// </summary>
        public const string CellDataKey_ActionItemCellException = "AICE";
        public const string CellDataKey_FailureActionItemCell = "FAIC";

        object ThreadLocker = new object();

        ActionItem MainActionItem;

      /// <summary>
      /// (Default: False) <br/>
      /// Si es TRUE, cuando se realiza una llamada a esta <see cref="ActionItemCell"/>,
      /// las llamadas a su Cell.<see cref="ActionItemCell_CellsHolder.Preparing"/>, Cell.<see cref="ActionItemCell_CellsHolder.Finished"/> y Cell.<see cref="ActionItemCell_CellsHolder.Standby"/> se hacen dentro del hilo de la UI. 
      /// De esta manera evitamos problemas de concurrencia.
      /// </summary>
      public bool AuxCellsRunInUIThread = false;
        /// <summary>
        /// Set only while the RunCell post-handler calls Run, so Run skips activating RunCell a
        /// second time.
        /// </summary>
        bool ActionItemInvokedByCell = false;
        /// <summary>
        /// Set only while ActiveRunCellSilently activates RunCell, so the RunCell post-handler does
        /// not call Run again and loop.
        /// </summary>
        bool ActionItemInvokedByFunction = false;
        #endregion

        /// <summary>
        /// A child action paired with the revision to wait for, so the wait covers that run and not
        /// a later one.
        /// </summary>
        internal class CActionItemsToWait
        {
            public IActionItem ActionItem;
            public int Revision;
        }
        
        /// <summary>
        /// Stays null until the first WaitOnFinish and is reset to null after each wait, so null
        /// means nothing is pending.
        /// </summary>
        ThreadSafeList<ActionItemCell.CActionItemsToWait> ActionItemsToWait = null;
        System.Threading.ReaderWriterLockSlim ChildActionItemsWaitingLock = new System.Threading.ReaderWriterLockSlim();

        #region ActionItemCell Constructors
        public override ActionItemCell_CellsHolder Cells_Holder
        {
            get
            {
                if (_Cells_Holder == null) _Cells_Holder = new ActionItemCell_CellsHolder(this);
                return _Cells_Holder;
            }
        }

        #endregion

        #region IActionItem Members

        public DOnExceptionAction ExceptionHandlerAction
        {
            get { return MainExceptionAction; }
        }

        public bool CanRun
        {
            get { return RunCell.CanActive; }
        }

        #region ICell RunCell

        ICell _RunCell;
        /// <summary>
        /// <c>PreConditionsVerification_Cell</c> (Es igual a este Cell).
        /// </summary>
        public ICell RunCell
        { get => _RunCell; private set => _RunCell = value; }
        #endregion

        #endregion

        /// <summary>
        /// (Default: TRUE) Si es TRUE, y en caso de ir bien nos mostrara un MessageBox si ha habido una excepción.
        /// </summary>
        public bool ExceptionDebugNotification = DefaultExceptionDebugNotification;

        public static bool DefaultExceptionDebugNotification = true;

        public override string ToString()
        {
            return FullName + "{ RunCell=" + RunCell.State + ", Revision=" + Revision + " }";
        }


      #region ActionItemCell Constructors
      /// <summary>
      /// When RunCell is null an internal cell is created; otherwise the given cell gets the same
      /// state handler and stays shared with its other owners.
      /// </summary>
      public ActionItemCell(object Owner, ALROREX_UserControl Parent, ICell RunCell, params object[] UILocks)
        : base(Owner)
        {
         this.RunCell = RunCell;
         if (RunCell == null)
         {
            this.RunCell = new Cell(this, false, null, OnRunCellStateChanged);
            this.RunCell.Name = "RunCell";
   
         }
         else this.RunCell.AddHandler(new CellHandlerBlockSlim(this, PostStateChanged: OnRunCellStateChanged, AutoGarbageCollected: false) { Name="RunCell's OnStateChanged"});

         // Standby starts active, so the unit counts as idle before the first run.
         Cells.Standby.Active();
         // These constraints tie Running, RunCell and Standby to each other, so RunCell and
         // Standby are driven together and never set one by one.
         new CellConstraint(this, Cells.Running, true, this.RunCell, true, false) { Name="[TT]:Running/RunCell"} ;
         new CellConstraint(this, this.RunCell, true, Cells.Standby, true, false) { Name = "[TT]:RunCell/Standby"} ;

         new CellConstraint(this, this.RunCell, false, Cells.Standby, true, false) { Name = "[FT]:RunCell_Standby"} ;

         // Every run, wait, revision and UI lock is passed on to this inner ActionItem; MainAction
         // and MainExceptionAction are its body and its error handler.
         MainActionItem= new ActionItem(Parent,MainAction,MainExceptionAction, UILocks) { Name = "MainActionItem"}; 
        }

      public ActionItemCell(object Owner, ALROREX_UserControl Parent, params object[] UILocks)
        : this(Owner,Parent, null,UILocks)
      {}
      #endregion

        #region ActionItemCell Public Methods


        /// <summary>
        /// Esto es para que un <see cref="IActionItem"/> pueda mandar un <see cref="ActionItemCell"/> sin que este se haya terminado de ejecutar
        /// </summary>
        /// <param name="ActionItemToWait"></param>
        public void WaitOnFinish(IActionItem ActionItemToWait, int RevisionToWait)
        {
            
            // The write lock keeps an add from racing with WaitForChildActionItems while that
            // method walks and clears the list.
            using (ChildActionItemsWaitingLock.WriteLock())
            {
                if (this.ActionItemsToWait == null) this.ActionItemsToWait = new ThreadSafeList<ActionItemCell.CActionItemsToWait>();
                var C = new CActionItemsToWait() { ActionItem=ActionItemToWait, Revision=RevisionToWait} ;
                ActionItemsToWait.Add(C);
            }
            
        }

        /// <summary>
        /// Blocks the calling thread until each registered child reaches its revision. The write
        /// lock is held for the whole wait, so a WaitOnFinish from another thread blocks until the
        /// wait ends.
        /// </summary>
        public void WaitForChildActionItems()
        {
            using (ChildActionItemsWaitingLock.WriteLock())
            {
                if (this.ActionItemsToWait == null)
                    return;

                foreach (CActionItemsToWait AItw in this.ActionItemsToWait)
                    AItw.ActionItem.WaitRevision(AItw.Revision);

                // Cleared after the wait, so the next run waits only for children added during
                // that run.
                this.ActionItemsToWait = null;
            }
        }
        #endregion

        #region ActionItemCell Private Methods

        /// <summary>
        /// When RunCell goes false its state data, including the stored revision, is removed. When
        /// it goes true the returned post-handler starts the run after the state change completes.
        /// </summary>
        PostStateChanged OnRunCellStateChanged(ICell C, CellPath Sender)
        {
            if (!C.State)
            {
                RunCell.RemoveAllStatesData();
                return null;
            }

            PostStateChanged PSC = delegate(ICell IC, bool PostState, int PostRevision)
            {
                // En caso de activar el RunCell por alguna funcion externa, no llamaremos a los post-handlers, si se ha llamado por medio del Running.Active(), si los llamaremos
                if (!this.ActionItemInvokedByFunction)
                {
                    this.ActionItemInvokedByCell = true;
                    // The revision is stored with RunCell before Run, so the state data matches
                    // the run that Wait targets.
                    RunCell.SetStateData(true, Revision);// Registramos la revision, esto es necesario para poder hacer un Wait
                    Run();
                    this.ActionItemInvokedByCell = false;
                }
            };
            return PSC;
        }
        /// <summary>
        /// Runs as the body of the inner ActionItem. The order is Preparing, Running, wait for
        /// children, Finished, Standby, then RunCell off. The Running handlers are the user
        /// actions, and they may register children that must finish before Finished is raised.
        /// </summary>
        void MainAction(params object[] Params)
        {
            // Primero realitzarem totes les crides de de cada cell en l'ordre correcte:

            /* AuxCellsRunInUIThread == FALSE.
             * 
             * 1: Preparing.           (En el thread que s'ha fet el Run - per defecte el Axn internal)
             * 2: Running.             (En el thread que s'ha fet el Run)
             * 3: WaitForChildActionItems  (En el Thread que s'ha fet el Run - S'ha de comprovar si en algun handler s'ha fet un Waiting per ActionItem-child, hem de esperar a que l'ActionItem hagi finalitzat)
             * 4: Finished y Standby (Totes dues cridades en el mateix thread)
             * 5: RunCell

             * AuxCellsRunInUIThread == TRUE.
             * 
             * 1: Preparing.    (En el thread de la UI - UIThreadCall)
             * 2. Running.      (En el thread que s'ha fet el Run)
             * 3: WaitForChildActionItems  (En el Thread que s'ha fet el Run - S'ha de comprovar si en algun handler s'ha fet un Waiting per ActionItem-child, hem de esperar a que l'ActionItem hagi finalitzat)
             * 4: Finished y Standby (Totes dues cridades en el mateix thread - UIThreadCall)
             * 5: RunCell (En el thread de la UI - UIThreadCall)
             *

            */
            if (!AuxCellsRunInUIThread)
            {

                Cells.Preparing.SetState(true, new CellPath(this, "Run in new Thread. Step 1: Activate Preparing cell"));
                Cells.Running.SetState(true, new CellPath(this, "Run in new Thread. Step 2: Activate Running cell"));

                // Comprovar si en algun handler s'ha fet un Waiting per ActionItem-child, hem de esperar a que l'ActionItem hagi finalitzat
                WaitForChildActionItems();

                Cells.Finished.SetState(true, new CellPath(this, "Run in new Thread. Step 3: Activate Finished cell"));
                Cells.Standby.SetState(true, new CellPath(this, "Run in new Thread. Step 4: Activate Standby cell"));
                // RunCell is switched off last, so a new run cannot start until Finished and
                // Standby have fired.
                RunCell.SetState(false, new CellPath(this, "Run in new Thread finished. Step 5: Deactivate RunCell"));
            }
            else
            {
                // Preparing en el thread de la UI
                // Perque sino es poden colgar les aplicacions!
                ActionItem.UIThreadCall(

                  delegate()
                  {
                      Cells.Preparing.SetState(true, new CellPath(this, "Run in UIThread. Step 1: Activate Preparing cell"));
                  }
                  );

                Cells.Running.SetState(true, new CellPath(this, "Run in UIThread. Step 2: Activate Running cell"));

                // Comprovar si en algun handler s'ha fet un Waiting per ActionItem-child, hem de esperar a que l'ActionItem hagi finalitzat
                WaitForChildActionItems();

                // Finished and Standby share one UI call, so no other UI work can run between
                // them.
                ActionItem.UIThreadCall(

                    delegate()
                    {
                        
                        Cells.Finished.SetState(true, new CellPath(this, "Run in UIThread. Step 3: Activate Finished cell"));
                        Cells.Standby.SetState(true, new CellPath(this, "Run in UIThread. Step 4: Activate Standby cell"));
                     
                    }
                );

                ActionItem.UIThreadCall(

                    delegate()
                    {
                        RunCell.SetState(false, new CellPath(this, "Run in UIThread finished. Step 5: Deactivate RunCell"));
                    }

                );

            }


        }

        /// <summary>
        /// Error handler of the inner ActionItem. It stores the exception and the failing instance
        /// as data on ExceptionThrown, then pulses the cell true and back to false so handlers see
        /// the data only during the pulse.
        /// </summary>
        void MainExceptionAction(object sender, Exception e)
        {
            if (ExceptionDebugNotification)
                ActionItem.UIThreadCall(delegate() { System.Windows.MessageBox.Show("(Debug) Exception in ActionItemCell '" + this.Name + "': " + ALROREXDebugger.GetExceptionMessage(e)); });


            Cells.ExceptionThrown.SetStateData(true, CellDataKey_ActionItemCellException, e);
            Cells.ExceptionThrown.SetStateData(true, CellDataKey_FailureActionItemCell, this);

            if (!AuxCellsRunInUIThread)
            {
                Cells.ExceptionThrown.State = true;

                // The data is removed while the cell is still true, so handlers reading it on the
                // falling edge find none.
                Cells.ExceptionThrown.RemoveAllStatesData();

                Cells.ExceptionThrown.State = false;
            }
            else
                ActionItem.UIThreadCall(

                    delegate()
                    {
                        Cells.ExceptionThrown.State = true;

                        Cells.ExceptionThrown.RemoveAllStatesData();

                        Cells.ExceptionThrown.State = false;
                    }
                );
        }
        #endregion

        #region Métodos de configuración

        /// <summary>
        /// Registra una acción para el estado <see cref="ActionItemCell_CellsHolder.Running"/>
        /// </summary>
        /// <param name="Action"><see langword="delegate"/> a realizar</param>
        /// <returns> Devuelve esta instancia de <see cref="ActionItemCell" /> </returns>
        public ActionItemCell AddAction(Func<ActionItemCell, CellPath, PostStateChanged> Action)
        {
            return AddAction(Action, true);
        }

        /// <summary>
        /// Registra una acción para el estado <see cref="ActionItemCell_CellsHolder.Running"/>
        /// </summary>
        /// <param name="Action"><see langword="delegate"/> a realizar</param>
        /// <param name="AutoGarbageCollected">
        /// <list type="bullet">
        /// <item><b>TRUE</b>: Se limpiaran automáticamente las instancias de los <see langword="delegate"/>.<br/> 
        /// Si se ha registrado un <see langword="delegate"/> dentro de una función de una clase, y posteriormente esta clase no se usa, nos interesa que estos se limpien.
        /// </item>
        /// <item><b>FALSE</b>: Los <see langword="delegate"/> NO se limpiaran.</item>
        /// </list>
        /// </param>
        /// <returns> Devuelve esta instancia de <see cref="ActionItemCell" /> </returns>
        public ActionItemCell AddAction(Func<ActionItemCell, CellPath, PostStateChanged> Action, bool AutoGarbageCollected)
        {
         // A null Action is allowed and just adds a handler that returns no post-handler. With
         // AutoExecuteOnAdd the handler may also run at once if Running is already active.
         var H= new CellHandlerBlockSlim(this, PostStateChanged: (C, SenderLog) => { if(Action != null) return Action(this, SenderLog); else return null; }
                                       , AutoGarbageCollected: AutoGarbageCollected, AutoExecuteOnAdd: true) { Name= "Running's Action" };
         Cells.Running.AddHandler(H);

        

            return this;
        }

        /// <summary>
        /// Registra una condición para el estado <see cref="RunCell"/>
        /// </summary>
        /// <param name="CanRun"><see langword="delegate"/> si es permite por estado <see cref="CellConstraint_State.CLogicalState"/> para poder activar este cell.</param>
        /// <param name="PreRunVerification"><see langword="delegate"/> condición la calidad nos dirá si el estado <see cref="RunCell"/> se puede activar.</param>
        /// <returns> Devuelve esta instancia de <see cref="ActionItemCell" /> </returns>
        public ActionItemCell AddCondition(Func<ActionItemCell, bool> CanRun, Func<ActionItemCell, bool> PreRunVerification)
        {
            return AddCondition(CanRun, PreRunVerification, true);
        }

        /// <summary>
        /// 
        /// Registra una condición para el estado <see cref="RunCell"/>
        /// </summary>
        /// <param name="CanRun"><see langword="delegate"/> si es permite por estado <see cref="CellConstraint_State.CLogicalState"/>  para poder activar este cell.</param>
        /// <param name="PreRunVerification"><see langword="delegate"/> condición la calidad nos dirá si el estado <see cref="RunCell"/> se puede activar.</param>
        /// <param name="AutoGarbageCollected">
        /// <list type="bullet">
        /// <item><b>TRUE</b>: Se limpiaran automáticamente las instancias de los <see langword="delegate"/>.<br/> 
        /// Si se ha registrado un <see langword="delegate"/> dentro de una función de una clase, y posteriormente esta clase no se usa, nos interesa que estos se limpien.
        /// </item>
        /// <item><b>FALSE</b>: Los <see langword="delegate"/> NO se limpiaran.</item>
        /// </list>
        /// </param>
        /// <returns> Devuelve esta instancia de <see cref="ActionItemCell" /> </returns>
        public ActionItemCell AddCondition(Func<ActionItemCell, bool> CanRun, Func<ActionItemCell, bool> PreRunVerification, bool AutoGarbageCollected)
        {
         // A null CanRun or PreRunVerification counts as true, so leaving either one out never
         // blocks RunCell.
         var H = new CellHandlerBlockSlim(this, CanRun: (C, B, SenderLog) => { if (CanRun != null) return CanRun(this); else return true; }
                                               ,PreConditionsVerification: (C, B, SenderLog) => { if (PreRunVerification != null) return PreRunVerification(this); else return true; }
                                               , AutoGarbageCollected: AutoGarbageCollected, AutoExecuteOnAdd: true);
         RunCell.AddHandler(H);
            H.Name = "RunCell's Condition" ;

            return this;
        }

        /// <summary>
        /// 
        /// Registrará una condición y una acción para los estados <see cref="ActionItemCell_CellsHolder.Running"/> y <see cref="RunCell"/>
        /// </summary>
        /// <param name="CanRun"><see langword="delegate"/> si es permite por estado <see cref="CellConstraint_State.CLogicalState"/>  para poder activar este cell.</param>
        /// <param name="PreRunVerification"><see langword="delegate"/> condición la calidad nos dirá si el estado <see cref="RunCell"/> se puede activar.</param>
        /// <param name="Action"><see langword="delegate"/> a realizar</param>
        /// <returns> Devuelve esta instancia de <see cref="ActionItemCell" /> </returns>
        public ActionItemCell AddConditionActionPair(Func<ActionItemCell, bool> CanRun, Func<ActionItemCell, bool> PreRunVerification, Func<ActionItemCell, CellPath, PostStateChanged> Action)
        {
            return AddConditionActionPair(CanRun, PreRunVerification, Action, true);
        }

        /// <summary>
        /// 
        /// Registrará una condición y una acción para los estados <see cref="ActionItemCell_CellsHolder.Running"/> y <see cref="RunCell"/>
        /// </summary>
        /// <param name="CanRun"><see langword="delegate"/> si es permite por estado <see cref="CellConstraint_State.CLogicalState"/>  para poder activar este cell.</param>
        /// <param name="PreRunVerification"><see langword="delegate"/> condición la calidad nos dirá si el estado <see cref="RunCell"/> se puede activar.</param>
        /// <param name="Action"><see langword="delegate"/> a realizar</param>
        /// <param name="AutoGarbageCollected">
        /// <list type="bullet">
        /// <item><b>TRUE</b>: Se limpiaran automáticamente las instancias de los <see langword="delegate"/>.<br/> 
        /// Si se ha registrado un <see langword="delegate"/> dentro de una función de una clase, y posteriormente esta clase no se usa, nos interesa que estos se limpien.
        /// </item>
        /// <item><b>FALSE</b>: Los <see langword="delegate"/> NO se limpiaran.</item>
        /// </list>
        /// </param>
        /// <returns> Devuelve esta instancia de <see cref="ActionItemCell" /> </returns>
        public ActionItemCell AddConditionActionPair(Func<ActionItemCell, bool> CanRun, Func<ActionItemCell, bool> PreRunVerification, Func<ActionItemCell, CellPath, PostStateChanged> Action, bool AutoGarbageCollected)
        {
            // The condition is added before the action, so a check run at once by AutoExecuteOnAdd
            // is in place before the action.
            AddCondition(CanRun, PreRunVerification, AutoGarbageCollected);
            AddAction(Action, AutoGarbageCollected);
            return this;
        }

        /// <summary>
        /// 
        /// Intenta activar el estado <see cref="RunCell"/>
        /// </summary>
        /// <returns>TRUE si esta accion ha sido realizada</returns>
        public bool TryRun()
        {
            // Goes through the RunCell conditions. Only when activation succeeds does the
            // post-handler start Run.
            return RunCell.TryActive();
        }
     

      /// <summary>
      /// Marks RunCell active for a run started directly, so cell-based waiting and state stay
      /// consistent, without re-entering Run through the post-handler.
      /// </summary>
      void ActiveRunCellSilently()
      {
         // En caso de activar el RunCell por alguna funcion externa, no llamaremos a los post-handlers, si se ha llamado por medio del Run, si los llamaremos
         this.ActionItemInvokedByFunction = true;

         RunCell.SetStateData(true, Revision);// Registramos la revision, esto es necesario para poder hacer un Wait

         RunCell.Active(new CellPath(this,"RunCell activated silently by Owner"));
         // The flag is cleared even if Active fails to activate the cell. It is not reset if
         // Active throws.
         this.ActionItemInvokedByFunction = false;
      }
        #endregion

        #region IActionItem Members

        /// <summary>
        /// Control de UI padre
        /// </summary>
        public ALROREX_UserControl Parent
        {
            get { return MainActionItem.Parent; }
        }

        /// <summary>
        /// (Default: FALSE) TRUE: El <see cref="Run()"/> siempre se realizara por el mismo thread que ha realizado la llamada.
        /// </summary>
        public bool AlwaysRunByCurrentThread
        {
            get { return MainActionItem.AlwaysRunByCurrentThread; }
            set { MainActionItem.AlwaysRunByCurrentThread = value; }
        }

        public InvokingMode ActionInvokingMode
        {
            get { return MainActionItem.ActionInvokingMode; }
            set { MainActionItem.ActionInvokingMode = value; }
        }

        public override int Revision
        {
            get { return MainActionItem.Revision; }
        }

        public override int NextRevision
        {
            get { return MainActionItem.NextRevision; }
        }

        public System.Collections.ArrayList UILocks
        {
            get { return MainActionItem.UILocks; }
            set { MainActionItem.UILocks = value; }
        }

        public bool ActionIsRunning
        {
            get { return MainActionItem.ActionIsRunning; }
        }

        public Exception ActionException
        {
            get { return MainActionItem.ActionException; }
            internal set { MainActionItem.ActionException = value; }
        }

        public Exception ExceptionHandlerActionException
        {
            get { return MainActionItem.ExceptionHandlerActionException; }
            internal set { MainActionItem.ExceptionHandlerActionException = value; }
        }


        public Exception FinallyExeption
        {
            get { return MainActionItem.FinallyExeption; }
            internal set { MainActionItem.FinallyExeption = value; }
        }
        public void UILock(bool bLock)
        {
            MainActionItem.UILock(bLock);
        }

        public void AddUILock(params object[] UILocks)
        {
            MainActionItem.AddUILock(UILocks);
        }

        /// <summary>
        /// Revision 0 is passed on to the inner ActionItem; what it means there is not shown here.
        /// </summary>
        public int Wait()
        {
            return WaitRevision(0);
        }

        public int WaitRevision(int Revision)
        {
            return MainActionItem.WaitRevision(Revision);
        }

        /// <summary>
        /// When the RunCell handler is the caller, RunCell is already active, so only the inner run
        /// starts. Any other caller activates RunCell first.
        /// </summary>
        public int Run(params object[] Params)
        {
            if (this.ActionItemInvokedByCell)
                return MainActionItem.Run(Params?.ToArray());
            else
            {
                ActiveRunCellSilently();
                return MainActionItem.Run(Params?.ToArray());
            }
        }

        /// <summary>
        /// These entry points always activate RunCell silently, since only Run can be called from
        /// the RunCell handler.
        /// </summary>
        public int RunWithFinally(DSubActionNoParam ActionFinally, params object[] Params)
        {
            ActiveRunCellSilently();
            return MainActionItem.RunWithFinally(ActionFinally, Params);
        }

        public int RunWithUIThreadedFinally(DSubActionNoParam ActionFinally, params object[] Params)
        {
            ActiveRunCellSilently();
            return MainActionItem.RunWithUIThreadedFinally(ActionFinally, Params);
        }
        public int RunByCurrentThread(params object[] Params)
        {
            ActiveRunCellSilently();
            return MainActionItem.RunByCurrentThread(Params?.ToArray());
        }
        public int RunByCurrentThread_ExceptUIThread(params object[] Params)
        {
            ActiveRunCellSilently();
            return MainActionItem.RunByCurrentThread_ExceptUIThread(Params?.ToArray());
        }
        public int RunByCurrentThread_ExceptUIThread_WithFinally(DSubActionNoParam ActionFinally, params object[] Params)
        {
            ActiveRunCellSilently();
            return MainActionItem.RunByCurrentThread_ExceptUIThread_WithFinally(ActionFinally, Params);
        }
        public int RunByCurrentThread_ExceptUIThread_WithFinallyInUIThread(DSubActionNoParam ActionFinally, params object[] Params)
        {
            ActiveRunCellSilently();
            return MainActionItem.RunByCurrentThread_ExceptUIThread_WithFinallyInUIThread(ActionFinally, Params);
        }

        #endregion
    }
}
