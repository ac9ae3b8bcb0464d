/*
 * Tracks a Validator's validity as a string state machine built from the StateEnum_Validator
 * states. The constructor subscribes to the validator's InValidDetect event, creates the StateUnit
 * and sets it to Valid. Each later event tries to move it to Valid or InValid according to the
 * event's NewValue. Validator_Cells_Holder separately groups three logical-state cells named after
 * the same states.
 */
using System;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
    class LogicUnit_Validator
    {       
        /// <summary>
        /// Máy trạng thái của BindObject
        /// </summary>
        public ALROREX.Infrastructure.Interface.StateUnit<string> StateController;

        Validator Validator;
        public StateEnum_Validator States = new StateEnum_Validator();
        

        /// <summary>
        /// Virtual so a subclass can supply another controller; the check passed here returns true
        /// for every destination, and the callback does nothing.
        /// </summary>
        public virtual ALROREX.Infrastructure.Interface.StateUnit<string> CreateStateController()
        {
            return new ALROREX.Infrastructure.Interface.StateUnit<string>(this
                , StateEnum_Validator.NULL                
                , new Func<ALROREX.Infrastructure.Interface.StateUnit<string>, string, bool>(
                    (sender, destinedState) =>
                    {
                        return true;

                    })
                , new Action<ALROREX.Infrastructure.Interface.StateUnit<string>>(
                    (sender) =>
                    {
                        
                    })
                , States);
        }

        public LogicUnit_Validator(Validator validator)
        {
            Validator = validator;
            Validator.InValidDetect += new Validator.InValidDetectHandler(Validator_InValidDetect);

            StateController = CreateStateController();
            // State is assigned directly to Valid rather than through TryEnter.
            StateController.State = StateEnum_Validator.Valid;
        }

        void Validator_InValidDetect(object sender, ValidatorEventArgs e)
        {

            // NewValue true maps to Valid and false maps to InValid; OldValue is not consulted.
            string newState = ((e.NewValue)
                ? StateEnum_Validator.Valid :
                StateEnum_Validator.InValid);
            
            StateController.TryEnter(newState);
            
        }       
    }


    public class Validator_Cells_Holder : ALROREX.Infrastructure.Interface.LogicalState.CellsHolder<IValidator_CellList>, IValidator_CellList
    {
        #region Fields

        Boolean Disposed = false;

        #endregion

        #region Overrides


        public override String NameSeed { get { return "NEDS~Cells"; } }

        #endregion

        #region IValidatorILogCellList        

        public ALROREX.Infrastructure.Interface.LogicalState.ICell Null { get; private set; }
        public ALROREX.Infrastructure.Interface.LogicalState.ICell Valid { get; private set; }
        public ALROREX.Infrastructure.Interface.LogicalState.ICell InValid { get; private set; }
        #endregion

        #region Constructors

        public Validator_Cells_Holder(ALROREX.Infrastructure.Interface.LogicalState.IPolar Owner) : base(Owner)
        {
            // The three cells are added to _CellsList in the order Null, Valid, InValid.
            Null = new ALROREX.Infrastructure.Interface.LogicalState.Cell(this, false);
            Valid = new ALROREX.Infrastructure.Interface.LogicalState.Cell(this, false);
            InValid = new ALROREX.Infrastructure.Interface.LogicalState.Cell(this, false);

            _CellsList.Add(Null);
            _CellsList.Add(Valid);
            _CellsList.Add(InValid);
        }

        #endregion

        #region IDisposable Members

        public override void Dispose()
        {
            // The Disposed flag makes repeated Dispose calls no-ops; the cells are disposed before
            // the base holder.
            if (!Disposed)
            {
                Null.Dispose();
                Valid.Dispose();
                InValid.Dispose();

                base.Dispose();
                Disposed = true;
            }
        }

        #endregion
    }

}
