/*
 * Tracks whether a WPF form is valid by binding validation flags onto its controls and combining
 * them into one valid or invalid result. The Add* methods put elements into per-rule lists. They
 * bind each control's own value one-way through a converter into an attached flag, restyle the
 * control so a trigger shows a border and tooltip while the flag fails, and register a NotifierLog
 * that calls IsValidCanChanged when the flag changes. IsValidCanChanged re-runs IsValid, which
 * walks the lists in a fixed order and stops at the first failure, then activates Cell_Valid or
 * Cell_InValid and raises InValidDetect. A validator can also fold in the result of its owner's
 * validator, and it detaches its notifiers and cells when the owning control's Close cell handler
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Interface.LogicalState;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Module.Constants;
using ALROREX.Infrastructure.Module.Utilities.Dependency;
using ALROREX.Infrastructure.Library;
using ALROREX.Infrastructure.Library.Controls;
using ALROREX.Infrastructure.Module.Utilities.Bindings;
using Xceed.Wpf.DataGrid;
using Cell = ALROREX.Infrastructure.Interface.LogicalState.Cell;
using DatePicker = Xceed.Wpf.Controls.DatePicker;

namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
    /// <summary>
    /// Validity is not stored permanently: every read of IsValid recomputes it from the attached
    /// flags, and PropertyChanged is raised only for IsValidCache when that cached result changes.
    /// </summary>
    public class Validator : INotifyPropertyChanged
    {
        #region Owner
        /// <summary>
        /// Assigned in the Loaded handler to the nearest enclosing ALROREX_UserControl, or to the
        /// control passed to the constructor; it is still null while the constructor body runs.
        /// </summary>
        private ALROREX_UserControl Owner;
        /// <summary>
        /// Validator whose result is ANDed into IsValidCache while IsBelongOwnerValidator is true;
        /// this instance subscribes to its InValidDetect event so a change there re-runs this
        /// validator.
        /// </summary>
        private Validator Owner_Validator;
        /// <summary>
        /// Handler registered on the owner's Close cell; its delegate calls Dispose and returns
        /// null.
        /// </summary>
        private CellHandlerBlockSlim chbClosed;
        /// <summary>
        /// Owns the StateController used by SetConstraintToIsValidState and by RemoveAll, which
        /// moves it back to the Valid state.
        /// </summary>
        private LogicUnit_Validator logicUnit_Validator;

        #endregion

        #region Constructors
        /// <summary>
        /// With _IsBelongOwnerValidator true, the result of this validator also depends on the
        /// validator found for its owning control, so a child form reports invalid while its owner
        /// is invalid.
        /// </summary>
        public Validator(ALROREX.Infrastructure.Interface.ALROREX_UserControl _Owner, bool _IsBelongOwnerValidator)
        {
            Constructor(_Owner, _IsBelongOwnerValidator);
        }

        /// <summary>
        /// Standalone form: passes false, so no owner validator is linked.
        /// </summary>
        public Validator(ALROREX.Infrastructure.Interface.ALROREX_UserControl _Owner)
        {
            Constructor(_Owner, false);
            
        }
        private void Constructor(ALROREX_UserControl _Owner, bool _IsBelongOwnerValidator)
        {
            // The ancestor search and Close registration are deferred to Loaded, when the control
            // sits under its parents; this whole block runs again on every Loaded event.
            _Owner.Loaded += delegate
            {
                // The third argument is the delegate that runs for the Close cell; it disposes
                // this validator and returns null.
                chbClosed = new CellHandlerBlockSlim(_Owner, null,
                         delegate(ICell c, CellPath cp)
                         {
                             Dispose();
                             return null;
                         }, null, null, true);

                // Prefers an enclosing ALROREX_UserControl and falls back to _Owner when the
                // search finds none.
                ALROREX_UserControl searchowner = (ALROREX_UserControl)DependencyHelper.GetAncestorByTypeOrBaseType(_Owner, typeof(ALROREX_UserControl))
                    ;
                if (searchowner == null)
                    searchowner = _Owner;
                // Registering on the resolved owner's Close cell ties this validator's teardown to
                // the enclosing control, not just to the control that created it.
                searchowner.PolarUnit.Cells.Close.AddHandler(chbClosed);
                Owner = searchowner;
                // The owner link requested in the constructor is made once Owner is known.
                if (_IsBelongOwnerValidator == true && Owner_Validator == null)
                {
                    var ov = FU_ValidatorProperties.SafeGetValidator(Owner);
                    // Comparing with this keeps a validator from subscribing to its own
                    // InValidDetect when the lookup returns the same instance.
                    if (ov != null && ov != this)
                    {
                        Owner_Validator = ov;
                        ov.InValidDetect += Owner_Validator_InValidDetect;
                        // Recomputes right away so the owner's current result is reflected without
                        // waiting for the owner's next change.
                        IsValidCanChanged(null, null);
                    }
                }
            };

            // Assigned while Owner is still null, so the owner lookup in the property setter runs
            // before Owner exists; the Loaded handler repeats it once Owner is set.
            IsBelongOwnerValidator = _IsBelongOwnerValidator;
            // Created before any constraint method can reach logicUnit_Validator.StateController.
            logicUnit_Validator = new LogicUnit_Validator(this);
            // Builds the two state cells and activates the one that matches the result of IsValid,
            // which runs here against still-empty lists.
            InitCells();

            // Only the required list is observed for collection changes; adding or removing a
            // required element re-runs IsValidCanChanged, while the other lists rely on the
            // NotifierLog registrations made by the Add* methods.
            _ListElement_Required.CollectionChanged += IsValidCanChanged;
        }

        /// <summary>
        /// Detaches every NotifierLog collected by the Add* methods and AddConstraint, then sets
        /// the list to null; later Add* calls then skip notifier registration because of their null
        /// checks, so their flags no longer re-run IsValidCanChanged.
        /// </summary>
        private void RemoveHandlers()
        {
            if (DelegateAdded == null)
                return;
            foreach (var notifier in DelegateAdded)
                notifier.RemoveNotifier();
            DelegateAdded = null;
        }

        /// <summary>
        /// Builds a StateUnitConstraint between the caller's stateController and the validator's
        /// own StateController, with StateEnum_Validator.Valid as the constraining state and state
        /// as the constrained one; the constraint object is not kept by this class.
        /// </summary>
        public void SetConstraintToIsValidState(ALROREX.Infrastructure.Interface.StateUnit<String> stateController,  String state)
        {
            new ALROREX.Infrastructure.Interface.StateUnitConstraint(stateController, logicUnit_Validator.StateController)
            .AddConstraintStates(StateEnum_Validator.Valid)
            .AddConstraintedStates(state);
        }

        /// <summary>
        /// Cell activated by Validator_InValidDetect when a recomputation reports valid.
        /// </summary>
        public ICell Cell_Valid
        {
            get { return cell_Valid; }
            private set { cell_Valid = value; }
        } private ICell cell_Valid;
        /// <summary>
        /// Counterpart of Cell_Valid, activated when a recomputation reports invalid.
        /// </summary>
        public ICell Cell_InValid
        {
            get { return cell_InValid; }
            private set { cell_InValid = value; }
        } private ICell cell_InValid;
        /// <summary>
        /// Keeps the CellsExclusiveConstraint that groups Cell_Valid and Cell_InValid alive for the
        /// validator's lifetime.
        /// </summary>
        private CellsExclusiveConstraint _CEC;

        /// <summary>
        /// Each cell's delegate compares the requested Boolean b with IsValidCache: Cell_Valid
        /// answers true when b equals the cache, Cell_InValid when it differs. Example: with
        /// IsValidCache false, Cell_Valid's delegate returns true for b = false and Cell_InValid's
        /// for b = true.
        /// </summary>
        void InitCells()
        {
                Cell_Valid = new Cell(this, true, delegate(ICell cell, bool b, CellPath senderlog)
                {
                    return b == IsValidCache;
                });

                Cell_InValid = new Cell(this, false, delegate(ICell cell, bool b, CellPath senderlog)
                {
                    return b != IsValidCache;
                });

            _CEC =
              new CellsExclusiveConstraint(this, true, true).AddCells(Cell_Valid, Cell_InValid);
            // Reading IsValid runs the full check and writes IsValidCache before a cell is
            // activated; with every list empty and no owner link it yields true, so Cell_Valid
            // starts active.
            if (IsValid)
                Cell_Valid.AssureActive();
            else
                Cell_InValid.AssureActive();
        }

        /// <summary>
        /// Activates the cell that matches e.NewValue unless that cell is already active or
        /// state-locked; it never deactivates either cell itself.
        /// </summary>
        private void Validator_InValidDetect(object sender, ValidatorEventArgs e)
        {
            if (e.NewValue)
                if (!Cell_Valid.IsActive && !Cell_Valid.StateLocked)
                    Cell_Valid.AssureActive();
            if (!e.NewValue)
                if (!Cell_InValid.IsActive && !Cell_InValid.StateLocked)
                    Cell_InValid.AssureActive();
        }
        #endregion

 

        #region Cell
        /// <summary>
        /// Shorthand that passes AutoGarbageCollected = true.
        /// </summary>
        public CellConstraint SetConstraintToIsValidState(ALROREX.Infrastructure.Interface.LogicalState.ICell C,  Boolean state)
        {
            return SetConstraintToIsValidState(C, state, true);
        }

        /// <summary>
        /// Returns a CellConstraint owned by this validator that relates C in state to Cell_Valid
        /// in its true state; the caller may keep the returned object to manage it.
        /// </summary>
        public CellConstraint SetConstraintToIsValidState(ALROREX.Infrastructure.Interface.LogicalState.ICell C, Boolean state, Boolean AutoGarbageCollected)
        {            
            return new CellConstraint(this,
                C,
                state,
                Cell_Valid, true, AutoGarbageCollected);            
        }

        /// <summary>
        /// With CheckOnLastVerification false this is the plain Cell_Valid constraint. Otherwise a
        /// handler is added to C whose guard reads IsValidCache, the result of the last IsValid or
        /// NoticeErrors run, without re-running the checks, so the cache must be current when C
        /// changes.
        /// </summary>
        public void SetConstraintToIsValidState(ALROREX.Infrastructure.Interface.LogicalState.ICell C, Boolean state, Boolean AutoGarbageCollected, Boolean CheckOnLastVerification)
        {
            if (!CheckOnLastVerification)
            {
                SetConstraintToIsValidState(C, state, AutoGarbageCollected);
                return;
            }
            C.AddHandler(
                new CellHandlerBlockSlim(this, null, null,
                    delegate(ICell cell, bool b, CellPath senderlog)
                    {
                        // Only a move of C into state is checked; any other transition, or the
                        // target state while the cache is valid, is allowed by returning true.
                        if (b == state)
                            if (!IsValidCache)
                            {
                                // The dialog and focus change go through ActionItem.UIThreadCall.
                                // NoticeErrors is read inside it, so the message lists every
                                // failing rule at that moment. FisrtInValidControl is the element
                                // at which the last IsValid run stopped.
                                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                                {
                                    System.Windows.MessageBox.Show(NoticeErrors, "Save Data Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                                    // Focus is attempted only for a UIElement; an Xceed column or
                                    // a null FisrtInValidControl is skipped.
                                    if (FisrtInValidControl is UIElement)
                                        ((UIElement)FisrtInValidControl).Focus();
                                }));
                                // Returning false refuses C's change into state while the form is
                                // invalid.
                                return false;
                            }
                        return true;
                    },
                    delegate(ICell c, bool b, CellPath senderlog)
                    {
                        // Marks the refused change as handled on C; the user has already been told
                        // through the dialog queued above.
                        c.StateChangeRefusedExceptionHasBeenHandled = true;
                    }, AutoGarbageCollected));
        }
        #endregion

        /// <summary>
        /// IsValid reads this check through PasswordReTypeTooltip.IsValid. It carries no notice
        /// text, so NoticeErrors adds no line for it, and no notifier is registered, so a change
        /// does not re-run IsValidCanChanged by itself.
        /// </summary>
        public void AddTheSamePasswordValidator(PasswordBox pwb1, PasswordBox pwb2, String sTooltip)
        {
            PasswordReTypeTooltip item = new PasswordReTypeTooltip(pwb1, pwb2, sTooltip);
            _ListElement_RePassword.Add(item);
        }

        /// <summary>
        /// Two passes: every text box first gets a notifier on IsExistField and a place in the
        /// exist-field list, then each is bound through ExistFieldTextToException with the shared
        /// data object, so all boxes are listed before any binding is made.
        /// </summary>
        public void AddExistFieldValidator<TEntity>(ExistFieldValidatorData<TEntity> data, params TextBox[] textboxes) where TEntity : EntityBase2
        {

            foreach (var el in textboxes)
            {
                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(IsExistFieldProperty, typeof(DependencyObject), el,
                            IsValidCanChanged));
                _ListElement_ExistField.Add(el);
            }

            foreach (var tb in textboxes)
            {
                SetupExistFieldTextBoxValidation(data, tb);
            }
        }

        /// <summary>
        /// ToArray both produces the params array each Remove method expects and decouples it from
        /// the list those methods delete from while iterating.
        /// </summary>
        public void RemoveAll()
        {
            RemoveRequiredValidator(_ListElement_Required.ToArray());
            RemoveTypeValidator<DependencyObject>(_ListElement_Type.ToArray());
            RemoveValueValidator(_ListElement_Value.ToArray());
            RemoveDecimalValidator(_ListElement_DecimalLen.ToArray());
            RemoveEmailValidator(_ListElement_Email.ToArray());
            RemoveValidExpresssion(_ListElement_Expression.ToArray());
            // The exist-field and password lists are emptied without removing bindings or styles
            // from their controls.
            _ListElement_ExistField.Clear();
            _ListElement_RePassword.Clear();
            // The state controller is then asked to enter Valid with TryEnter; the outcome is not
            // checked.
            if (logicUnit_Validator != null && logicUnit_Validator.StateController != null)
                logicUnit_Validator.StateController.TryEnter(StateEnum_Validator.Valid);
        }
        /// <summary>
        /// Binds each text box's Text into the IsValidType flag, demanding a positive int or
        /// decimal. Any other TType leaves the box untouched. The boxes are not added to a list
        /// here and get no notifier.
        /// </summary>
        public void AddNotNullValidator<TType>(params TextBox[] textboxes)
        {
            foreach (var tb in textboxes)
            {
                if (typeof(TType) == typeof(int)) SetupNotNullIntegerTextBoxValidation(tb);
                if (typeof(TType) == typeof(decimal)) SetupNotNullDecimalTextBoxValidation(tb);
            }
        }

        #region AddValidExpresssion

        /// <summary>
        /// Same as the full overload with an empty notice text.
        /// </summary>
        public void AddValidExpresssion(Func<object, Boolean> condition, Func<object> tooltip, params DependencyObject[] elements)
        {
            AddValidExpresssion(string.Empty, condition, tooltip, elements);
        }

        /// <summary>
        /// Xceed column form: each column is observed, given its notice and listed, then the
        /// columns are linked with AddConstraint, and each column gets a
        /// XceedGrid_IsValidExpression rule whose condition also receives the
        /// CellValidationContext.
        /// </summary>
        public void AddValidXceedColumnExpresssion(string NoticeExpresssionError, Func<object, CellValidationContext, Boolean> condition, Func<object> tooltip, params Column[] elements)
        {
            foreach (var el in elements)
            {
                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(IsValidExpressionProperty, typeof(DependencyObject), el,
                            IsValidCanChanged));
                SetNoticeExpressionError(el, NoticeExpresssionError);
                _ListElement_Expression.Add(el);
            }
            // Records the columns as one another's ConstraintUIs; since columns are neither
            // TextBox nor DatePicker, no value notifier is added for them.
            AddConstraint(elements);
            foreach (var el in elements)
            {
                SetupValidExpressionXceedColumnValidation(condition, tooltip, el);
            }
        }

        /// <summary>
        /// Only the first element is tested for design mode; in the designer nothing is registered
        /// or bound.
        /// </summary>
        public void AddValidExpresssion(string NoticeExpresssionError, Func<object, Boolean> condition, Func<object> tooltip, params DependencyObject[] elements)
        {
            if (elements != null && elements.Length > 0)
                if (DesignerProperties.GetIsInDesignMode(elements[0]))
                    return;
            // First pass registers a notifier on IsValidExpression, stores the notice and lists
            // the element; unlike the generic overload, an element already listed is added again.
            foreach (var el in elements)
            {
                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(IsValidExpressionProperty, typeof(DependencyObject), el,
                            IsValidCanChanged));
                SetNoticeExpressionError(el, NoticeExpresssionError);
                _ListElement_Expression.Add(el);
            }
            // Linking all elements pairwise means that editing one text box or date picker re-runs
            // the other elements' conditions through ValueChanged.
            AddConstraint(elements);
            foreach (var el in elements)
            {
                // The bound property comes from each element's runtime type through
                // GetPropertyDefault; an Xceed column throws NotImplementedException here, after
                // it has already been listed and observed.
                SetupUIValidation(condition, tooltip, el);
            }
        }

        /// <summary>
        /// Same as the full generic overload with an empty notice text.
        /// </summary>
        public void AddValidExpresssion<TType>(Func<object, Boolean> condition, Func<object> tooltip, params TType[] elements) where TType : DependencyObject
        {
            AddValidExpresssion<TType>(String.Empty, condition, tooltip, elements);
        }


        /// <summary>
        /// Generic form: the bound property is chosen once from the type argument TUI, not from
        /// each element's runtime type, so TUI = DependencyObject yields an empty path and the
        /// condition receives the element itself.
        /// </summary>
        public void AddValidExpresssion<TUI>(string NoticeExpresssionError, Func<object, Boolean> condition, Func<object> tooltip, params TUI[] elements) where TUI : DependencyObject
        {
            if (elements != null && elements.Length > 0)
                if (DesignerProperties.GetIsInDesignMode(elements[0]))
                    return;
            foreach (var el in elements)
            {
                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(IsValidExpressionProperty, typeof(DependencyObject), el,
                            IsValidCanChanged));
                SetNoticeExpressionError(el, NoticeExpresssionError);
                
                // An element already in the expression list is not added twice, though its
                // notifier and notice are registered again.
                if(!_ListElement_Expression.Contains(el))
                _ListElement_Expression.Add(el);
            }
            AddConstraint(elements);
            // Throws NotImplementedException when TUI is an Xceed column type, after the elements
            // were listed and linked.
            SetupUIValidation(condition, tooltip, elements);
        }

        /// <summary>
        /// Binds the property named by sProperty rather than a default one, with an empty notice
        /// text.
        /// </summary>
        public void AddValidExpresssion<TUI, TType>(FrameworkElement element, string sProperty, Func<object, Boolean> condition, Func<object> tooltip)
             where TUI : DependencyObject
        {
            AddValidExpresssion<TUI, TType>(string.Empty, element, sProperty, condition, tooltip);
        }

        /// <summary>
        /// The element is listed and observed even when it is not a FrameworkElement, but only a
        /// FrameworkElement gets the binding; any other element keeps a null flag, which IsValid
        /// treats as passing. No AddConstraint link is made here.
        /// </summary>
        public void AddValidExpresssion<TUI, TType>(string NoticeExpresssionError, DependencyObject element, string sProperty, Func<object, Boolean> condition, Func<object> tooltip)
            where TUI : DependencyObject
        {
            Debug.Assert(DelegateAdded != null);
            if (DelegateAdded != null)
                DelegateAdded.Add(
                    new NotifierLog(IsValidExpressionProperty, typeof(DependencyObject), element,
                        IsValidCanChanged));
            SetNoticeExpressionError(element, NoticeExpresssionError);
            _ListElement_Expression.Add(element);
            if (element is FrameworkElement)
            {
                SetupUIValidation((FrameworkElement)element, sProperty, condition, tooltip);
            }
        }

        /// <summary>
        /// Removes listed elements and clears their IsValidExpression binding, then ReValueate
        /// recomputes IsValidCache without them; styles and registered notifiers stay in place.
        /// </summary>
        public void RemoveValidExpresssion<T>(params T[] elements) where T : DependencyObject
        {
            foreach (var el in elements)
            {
                if(_ListElement_Expression.Contains(el))
                {
                    _ListElement_Expression.Remove(el);
                    RemoveBinding(el, IsValidExpressionProperty);
                }
            }
            ReValueate();
        }
        #endregion

        /// <summary>
        /// Same removal as RemoveValidExpresssion but without ReValueate, so IsValidCache keeps its
        /// value until the next check.
        /// </summary>
        public void RemoveValidDateExpresssion<T>(params T[] elements) where T : DependencyObject
        {
            foreach (var el in elements)
            {
                if (_ListElement_Expression.Contains(el))
                {
                    _ListElement_Expression.Remove(el);
                    RemoveBinding(el, IsValidExpressionProperty);
                }
            }
        }


        #region AddValidDateExpresssion
            /// <summary>
            /// Same as the full overload with an empty notice text.
            /// </summary>
            public void AddValidDateExpresssion<T>(Func<DateTime?, Boolean> condition, Func<Object> tooltip, params T[] elements) where T : DependencyObject
            {
                AddValidDateExpresssion<T>(String.Empty, condition, tooltip, elements);
            }

            /// <summary>
            /// Only a type argument of exactly DatePicker is accepted; any other T, subclasses
            /// included, throws ArgumentOutOfRangeException after the elements have already been
            /// listed and observed.
            /// </summary>
            public void AddValidDateExpresssion<T>(string NoticeExpresssionError, Func<DateTime?, Boolean> condition, Func<Object> tooltip, params T[] elements) where T : DependencyObject
            {
                if (elements != null && elements.Length > 0)
                    if (DesignerProperties.GetIsInDesignMode(elements[0]))
                        return;
                foreach (var el in elements)
                {
                    Debug.Assert(DelegateAdded != null);
                    if (DelegateAdded != null)
                        DelegateAdded.Add(
                            new NotifierLog(IsValidExpressionProperty, typeof(DependencyObject), el,
                                IsValidCanChanged));
                    _ListElement_Expression.Add(el);
                }
                if (typeof(T) == typeof(DatePicker))
                {
                    foreach (var el in elements)
                    {
                        SetNoticeExpressionError(el, NoticeExpresssionError);
                        // condition receives SelectedDate as DateTime? and must not be null, as
                        // SelectedDateToValid asserts.
                        SetupSelectedDateValidation((DatePicker)(object)el, condition, tooltip);
                    }
                }
                else throw new ArgumentOutOfRangeException();
            }
        #endregion

        /// <summary>
        /// Clears the IsMaxLenValid binding of each listed element; its style triggers remain.
        /// </summary>
        public void RemoveMaxLenValidator<T>(params T[] elements) where T : DependencyObject
        {
            foreach (var el in elements)
            {
                if (_ListElement_MaxLen.Contains(el))
                {
                    _ListElement_MaxLen.Remove(el);
                    RemoveBinding(el, IsMaxLenValidProperty);
                }
            }
        }

        /// <summary>
        /// A non-positive nMaxLen is ignored after the debug assertion; this overload sets no
        /// notice text.
        /// </summary>
        public void AddMaxLenValidator<T>(int nMaxLen, params T[] elements) where T : DependencyObject
        {
            Debug.Assert(nMaxLen>0);
            if (nMaxLen <= 0)
                return;

            AddMaxLenValidator(nMaxLen, null, elements);
        }
        public void AddMaxLenValidator<T>(int nMaxLen, String NoticeErrorString, params T[] elements) where T : DependencyObject
        {
            Debug.Assert(nMaxLen > 0);
            if (nMaxLen <= 0)
                return;

            if (elements != null && elements.Length > 0)
                if (DesignerProperties.GetIsInDesignMode(elements[0]))
                    return;
            foreach (var el in elements)
            {
                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(IsMaxLenValidProperty, typeof(DependencyObject), el,
                            IsValidCanChanged));
                // Listing happens before any binding, so every element is registered even if a
                // later setup call throws.
                _ListElement_MaxLen.Add(el);
            }
            foreach (var el in elements)
            {
                // The notice is stored before the setup call because SetupMaxLenTextBoxValidation
                // reads it once to build the tooltip.
                if (NoticeErrorString != null)
                    SetNoticeMaxLenError(el, NoticeErrorString);
                // Starts as true, so an element of a type handled below by neither branch gets no
                // binding and always passes.
                SetIsMaxLenValid(el, true);
                // Text boxes get a MaxLenTextToValid binding on Text. Example with nMaxLen 5:
                // "hello" passes and "hello!", six characters, sets the flag false.
                if (typeof(TextBoxBase).IsAssignableFrom(el.GetType()))
                    SetupMaxLenTextBoxValidation(el as TextBoxBase, nMaxLen);
                else if (typeof(Xceed.Wpf.DataGrid.Column).IsAssignableFrom(el.GetType()))
                    SetupMaxLenXceedColumnValidation(nMaxLen, el as Xceed.Wpf.DataGrid.Column);

            }
        }

        /// <summary>
        /// Each removal from the required list raises CollectionChanged, so IsValidCanChanged runs
        /// once per removed element.
        /// </summary>
        public void RemoveRequiredValidator<T>(params T[] elements) where T : DependencyObject
        {
            foreach (var el in elements)
            {
                if (_ListElement_Required.Contains(el))
                {
                    _ListElement_Required.Remove(el);
                    RemoveBinding(el, IsNullProperty);
                }
            }
        }

        /// <summary>
        /// Same as the full overload with no notice text, so any notice already set on the element
        /// is kept.
        /// </summary>
        public void AddRequiredValidator<T>(params T[] elements) where T : DependencyObject
        {
            AddRequiredValidator<T>(null, elements);
        }
        /// <summary>
        /// Dispatch is by runtime type in a fixed order, so a control matching several tests takes
        /// the first; a type outside the list keeps IsNull false and always passes.
        /// </summary>
        public void AddRequiredValidator<T>(String NoticeErrorString, params T[] elements) where T : DependencyObject
        {
            if (elements != null && elements.Length > 0)
                if (DesignerProperties.GetIsInDesignMode(elements[0]))
                    return;
            foreach (var el in elements)
            {
                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(IsNullProperty, typeof(DependencyObject), el,
                            IsValidCanChanged));
                // Each Add raises CollectionChanged and re-runs IsValidCanChanged before the
                // element's binding exists; at that point IsNull is still its default false.
                _ListElement_Required.Add(el);
            }
            foreach (var el in elements)
            {
                if (NoticeErrorString != null)
                    SetNoticeRequiredError(el, NoticeErrorString);
                // Explicit false so the element does not count as missing until its binding
                // supplies a value.
                SetIsNull(el, false);
                if (typeof(TextBoxBase).IsAssignableFrom(el.GetType()))
                    SetupRequiredTextBoxValidation(el as TextBoxBase);
                else if (typeof(ComboBox).IsAssignableFrom(el.GetType()))
                    SetupRequiredComboBoxValidation(el as ComboBox);
                else if (typeof(DatePicker).IsAssignableFrom(el.GetType()))
                    SetupRequiredDatePickerValidation(el as DatePicker);
                else if (typeof(System.Windows.Controls.CheckBox).IsAssignableFrom(el.GetType()))
                    SetupRequiredCheckBoxValidation(el as System.Windows.Controls.CheckBox);
                else if (typeof(ALROREX.Infrastructure.Library.Controls.CheckBox4State).IsAssignableFrom(el.GetType()))
                    SetupRequiredCheckBox4StateValidation(el as ALROREX.Infrastructure.Library.Controls.CheckBox4State);
                else if (typeof(Xceed.Wpf.DataGrid.Column).IsAssignableFrom(el.GetType()))
                    SetupRequiredXceedColumnValidation(el as Xceed.Wpf.DataGrid.Column);
            }
        }
        

        /// <summary>
        /// Clears the IsEmail binding of each listed element; notice text and style remain.
        /// </summary>
        public void RemoveEmailValidator<T>(params T[] textboxes) where T : DependencyObject
        {
            foreach (var el in textboxes)
            {
                if (_ListElement_Email.Contains(el))
                {
                    _ListElement_Email.Remove(el);
                    RemoveBinding(el, IsEmailProperty);
                }
            }
        }

        public void AddEmailValidator<T>(params T[] textboxes) where T : DependencyObject
        {
            AddEmailValidator<T>(null, textboxes);
        }
        /// <summary>
        /// Accepts text boxes and Xceed columns; any other type throws ArgumentOutOfRangeException
        /// after all elements were listed. Empty text passes the email test, so a mandatory field
        /// also needs AddRequiredValidator.
        /// </summary>
        public void AddEmailValidator<T>(String NoticeEmailError, params T[] textboxes) where T : DependencyObject
        {
            if (textboxes != null && textboxes.Length > 0)
                if (DesignerProperties.GetIsInDesignMode(textboxes[0]))
                    return;
            foreach (var tb in textboxes)
            {
                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(IsEmailProperty, typeof(DependencyObject), tb,
                            IsValidCanChanged));
                _ListElement_Email.Add(tb);
            }

            foreach (var tb in textboxes)
            {
                if (NoticeEmailError != null)
                    SetNoticeEmailError(tb, NoticeEmailError);
                if (typeof(TextBoxBase).IsAssignableFrom(tb.GetType()))
                    SetupEmailTextBoxValidation(tb as TextBoxBase);
                else if (typeof(Xceed.Wpf.DataGrid.Column).IsAssignableFrom(tb.GetType()))
                    SetupEmailXceedColumnValidation(tb as Xceed.Wpf.DataGrid.Column);
                else throw new ArgumentOutOfRangeException();
            }


        }

        /// <summary>
        /// Clears the IsValidType binding of each listed element.
        /// </summary>
        public void RemoveTypeValidator<TType>(params DependencyObject[] textboxes)
        {
            foreach (var tb in textboxes)
            {
                if (_ListElement_Type.Contains(tb))
                {
                    _ListElement_Type.Remove(tb);
                    RemoveBinding(tb, IsValidTypeProperty);
                }
            }
        }

        /// <summary>
        /// Forwards with an empty notice; the cast changes only the array's static type.
        /// </summary>
        public void AddTypeValidator<TType>(params TextBox[] textboxes)
        {
            AddTypeValidator<TType>(String.Empty, (DependencyObject[])textboxes);
        }

        /// <summary>
        /// TType picks the rule: int, double, decimal, short and float bind Text into IsValidType,
        /// while DateTime needs a DatePicker and goes through an expression binding; any other type
        /// throws ArgumentException.
        /// </summary>
        public void AddTypeValidator<TType>(String NoticeError, params DependencyObject[] textboxes)
        {
            if (textboxes != null && textboxes.Length > 0)
                if (DesignerProperties.GetIsInDesignMode(textboxes[0]))
                    return;

            foreach (var tb in textboxes)
            {

                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(IsValidTypeProperty, typeof(DependencyObject), tb,
                            IsValidCanChanged));
                // Only text boxes enter the type list, so a DatePicker used with DateTime is
                // checked through the expression list below instead.
                if (tb is TextBoxBase)
                    _ListElement_Type.Add(tb);
            }
            foreach (var tb in textboxes)
            {
                // The notice is set on every element; in the DateTime branch the same text is also
                // what the tooltip function returns.
                SetNoticeTypeError(tb, NoticeError);
                SetIsValidType(tb, true);
                // The non-DateTime branches cast to TextBoxBase and throw InvalidCastException for
                // any other element.
                if (typeof(TType) == typeof(int)) SetupIntegerTextBoxValidation((TextBoxBase)(object)tb);
                else if (typeof(TType) == typeof(double)) SetupDoubleTextBoxValidation((TextBoxBase)(object)tb);
                else if (typeof(TType) == typeof(decimal)) SetupDecimalTextBoxValidation((TextBoxBase)(object)tb);
                else if (typeof(TType) == typeof(short)) SetupSmallIntegerTextBoxValidation((TextBoxBase)(object)tb);
                else if (typeof(TType) == typeof(float)) SetupFloatTextBoxValidation((TextBoxBase)(object)tb);
                else if (typeof(TType) == typeof(DateTime))
                {
                    // handler and cond are local to each element; the ?? forms create each
                    // delegate once and reuse cond when Loaded fires again.
                    RoutedEventHandler handler = null;
                    Func<DateTime?, bool> cond = null;
                    
                    DatePicker dt;
                    Xceed.Wpf.Controls.DateTimeTextBox dttxt;
                    
                    Debug.Assert(tb as DatePicker != null);
                    dt = (DatePicker)tb;
                    _ListElement_Expression.Add(dt);
                    if (DelegateAdded != null)
                        DelegateAdded.Add(
                            new NotifierLog(IsValidExpressionProperty, typeof(DependencyObject), dt,
                                IsValidCanChanged));
                    // When the inner DateTimeTextBox cannot be found yet, setup waits for Loaded
                    // and searches again there, returning without a binding if it is still
                    // missing.
                    dttxt = DependencyHelper.FindChildControl<Xceed.Wpf.Controls.DateTimeTextBox>(dt);
                    if (dttxt == null)
                    {
                        dt.Loaded += handler ?? (handler =
                            delegate(object s1, RoutedEventArgs e1)
                            {
                                dttxt = DependencyHelper.FindChildControl<Xceed.Wpf.Controls.DateTimeTextBox>(dt);
                                if (dttxt == null)
                                    return;
                                // The condition passes when a date is selected, when there is no
                                // inner text box, or when the inner text is empty after removing
                                // "/" and "_". Example: with no date, "__/__/____" reduces to ""
                                // and passes, while "12/__/____" reduces to "12" and fails,
                                // flagging partly typed input.
                                SetupSelectedDateValidation(dt,
                                                            cond ?? (cond = v => v != null || dttxt == null || dttxt.Text.Replace("/", "").Replace("_", "") == ""), () => NoticeError);
                            });
                    }
                    else
                        SetupSelectedDateValidation(dt,
                                                     cond ?? (cond = v => v != null || dttxt == null || dttxt.Text.Replace("/", "").Replace("_", "") == ""), () => NoticeError);
                }
                else throw new ArgumentException("Please ");
            }
        }

        /// <summary>
        /// Clears the IsValidValue binding of each listed element.
        /// </summary>
        public void RemoveValueValidator(params DependencyObject[] elements) 
        {
            foreach (var el in elements)
            {
                if (_ListElement_Value.Contains(el))
                {
                    _ListElement_Value.Remove(el);
                    RemoveBinding(el, IsValidValueProperty);
                }
            }
        }

        /// <summary>
        /// Same as the full overload with an empty notice text.
        /// </summary>
        public void AddValueValidator<TDependencyObject>(
            String[] sValueExceptions, 
            Condition conditionNotice, 
            params DependencyObject[] elements)
        {
            AddValueValidator<TDependencyObject>(
                string.Empty, 
                sValueExceptions, 
                conditionNotice, 
                elements);
        }

        /// <summary>
        /// Only a TDependencyObject of exactly TextBox gets a binding; for other type arguments the
        /// elements are listed with a null IsValidValue flag, which IsValid treats as passing.
        /// </summary>
        public void AddValueValidator<TDependencyObject>(
            string NoticeError, 
            String[] sValueExceptions, 
            Condition conditionNotice, 
            params DependencyObject[] elements)
        {

            if (elements != null && elements.Length > 0)
                if (DesignerProperties.GetIsInDesignMode(elements[0]))
                    return;
            foreach (var el in elements)
            {
                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(IsValidValueProperty, typeof(DependencyObject), el,
                            IsValidCanChanged));
                _ListElement_Value.Add(el);
            }



            foreach (var el in elements)
            {
                SetNoticeValueError(el, NoticeError);
                if (typeof(TDependencyObject) == typeof(TextBox))
                {
                    // conditionNotice is an extra MultiTrigger condition: the border and tooltip
                    // appear only when it holds as well as the failing value flag, while IsValid
                    // ignores it.
                    SetupTextBoxNotIncludeValuesValidation(
                        (TextBox)(object)el, 
                        sValueExceptions,
                        conditionNotice);
                }
            }
        }


        /// <summary>
        /// Limits only decimal places: a null aMaxLen leaves the total width unchecked.
        /// </summary>
        public void AddDecimalValidator(string NoticeError, int aMaxLenAfterDecimalPoint, params TextBox[] textboxes)
        {
            AddDecimalValidator(NoticeError, default(int?), aMaxLenAfterDecimalPoint, textboxes);
        }

        /// <summary>
        /// Limits decimal places only, with an empty notice text.
        /// </summary>
        public void AddDecimalValidator(int aMaxLenAfterDecimalPoint, params TextBox[] textboxes)
        {
            AddDecimalValidator(default(int?), aMaxLenAfterDecimalPoint, textboxes);
        }

        /// <summary>
        /// Only the list entry is removed; the IsValidType and IsValidDecimalLen bindings and the
        /// style stay on the element.
        /// </summary>
        public void RemoveDecimalValidator(params DependencyObject[] textboxes)
        {
            foreach (var tb in textboxes)
            {
                if (_ListElement_DecimalLen.Contains(tb))
                    _ListElement_DecimalLen.Remove(tb);
            }
        }

        /// <summary>
        /// Forwards with an empty notice text.
        /// </summary>
        public void AddDecimalValidator(int? aMaxLen, int? aMaxLenAfterDecimalPoint, params TextBox[] textboxes)
        {
            AddDecimalValidator(string.Empty, aMaxLen, aMaxLenAfterDecimalPoint, textboxes);
        }

        /// <summary>
        /// Text boxes get two Text bindings and Xceed columns a XceedGrid_DecimalLen rule; other
        /// types throw ArgumentOutOfRangeException carrying the type name, after all elements were
        /// listed.
        /// </summary>
        public void AddDecimalValidator(string NoticeError, int? aMaxLen, int? aMaxLenAfterDecimalPoint, params DependencyObject[] uis)
        {
            
            if (uis != null && uis.Length > 0)
                if (DesignerProperties.GetIsInDesignMode(uis[0]))
                    return;
            foreach (var ui in uis)
            {
                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(IsValidDecimalLenProperty, typeof(DependencyObject), ui,
                            IsValidCanChanged));
                _ListElement_DecimalLen.Add(ui);
            }
            foreach (var ui in uis)
            {
                SetNoticeDecimalError(ui, NoticeError);
                // Starts as null, which neither IsValid nor NoticeErrors counts as a failure,
                // until the binding supplies true or false.
                SetIsValidDecimalLen(ui, null);
                if (ui is TextBox)
                    SetupDecimalTextLenBoxValidation((TextBox)(object)ui, aMaxLen, aMaxLenAfterDecimalPoint);
                else if (ui is Xceed.Wpf.DataGrid.Column)
                    SetupDecimalLenXceedColumnValidation(aMaxLen, aMaxLenAfterDecimalPoint, (Xceed.Wpf.DataGrid.Column)(object)ui);
                else throw new ArgumentOutOfRangeException(ui.GetType().Name);
            }
        }

        /// <summary>
        /// Both calls resolve to the (uiSource, params uiTargets) overload, which beats the
        /// single-params overload because it declares more parameters, so each direction appends
        /// one target.
        /// </summary>
        public void AddConstraintToOther(DependencyObject ui1, DependencyObject ui2)
        {
            AddConstraint(ui1, ui2);
            AddConstraint(ui2, ui1);
        }
        /// <summary>
        /// Links every pair (i, j) with j running from i to the end, in both directions. Example
        /// with a, b, c: pairs (a,a), (a,b), (a,c), (b,b), (b,c), so each element lists every other
        /// element and itself.
        /// </summary>
        public void AddConstraint(params DependencyObject[] uis)
        {
            // Null or a single element leaves nothing to link.
            if (uis == null)
                return;
            if (uis.Length <= 1)
                return;
            for (var i = 0; i < uis.Length - 1; i++)
            {
                for (var j = i; j < uis.Length; j++)
                {
                    AddConstraintToOther(uis[i], uis[j]);
                }
            }
        }

        /// <summary>
        /// Appends uiTargets to uiSource's ConstraintUIs list, creating it on first use, and
        /// registers a notifier on the source's value so ValueChanged refreshes the targets. Each
        /// call appends targets again and adds another notifier, so repeated calls give duplicates.
        /// </summary>
        public void AddConstraint(DependencyObject uiSource, params DependencyObject[] uiTargets)
        {
            List<DependencyObject> constraintUIs = GetConstraintUIs(uiSource);
            if(constraintUIs == null)
            {
                SetConstraintUIs(uiSource, new List<DependencyObject>());
            }
            // Read again because SetConstraintUIs stored a new list while constraintUIs still
            // holds null.
            constraintUIs = GetConstraintUIs(uiSource);
            Debug.Assert(constraintUIs != null);
            constraintUIs.AddRange(uiTargets);
            
            var type = uiSource.GetType();
            // Only DatePicker and TextBox sources, subclasses included, get a value notifier;
            // other sources record targets but never trigger a refresh.
            if(type == typeof(DatePicker) || type.IsSubclassOf(typeof(DatePicker)))
            {
                Debug.Assert(DelegateAdded != null);
                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(DatePicker.SelectedDateProperty, typeof(DatePicker), uiSource, ValueChanged));
            }
            if (type == typeof(TextBox) || type.IsSubclassOf(typeof(TextBox)))
            {
                Debug.Assert(DelegateAdded != null);

                if (DelegateAdded != null)
                    DelegateAdded.Add(
                        new NotifierLog(TextBox.TextProperty, typeof(TextBox), uiSource, ValueChanged));
            }

        }

        /// <summary>
        /// For each linked FrameworkElement with an IsValidExpression binding, UpdateTarget re-runs
        /// its converter so a condition that reads another field is evaluated again. Example: an
        /// end-date picker linked to a start-date picker has its rule recomputed when the start
        /// date changes.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            DependencyObject ui = sender as DependencyObject;
            if (ui == null)
                return;
            List<DependencyObject> constraintUIs = GetConstraintUIs(ui);
            if(constraintUIs != null)
            {
                foreach (DependencyObject item in constraintUIs)
                {
                    FrameworkElement el = item as FrameworkElement;
                    if(el != null)
                    {
                        BindingExpression expr = el.GetBindingExpression(Validator.IsValidExpressionProperty);                        
                        if(expr != null)
                            expr.UpdateTarget();
                    }
                }
            }
        }

    
        /// <summary>
        /// Re-runs IsValid, activates the matching cell and forwards the result to InValidDetect
        /// subscribers. OldValue is simply the negation of NewValue, not the previous result, so
        /// listeners cannot tell from it whether anything changed.
        /// </summary>
        private void IsValidCanChanged(object sender, EventArgs e)
        {
            bool b = IsValid;
            Validator_InValidDetect(this, new ValidatorEventArgs{NewValue = b, OldValue = !b});
            if (InValidDetect != null)
            {
                // _IsValid is updated only while someone is subscribed.
                _IsValid = b;
                InValidDetect(this, new ValidatorEventArgs { NewValue = _IsValid, OldValue = !_IsValid });
            }
        }

        public delegate void InValidDetectHandler(object sender, ValidatorEventArgs e);
        /// <summary>
        /// Raised from IsValidCanChanged on every recomputation; a validator linked to an owner
        /// subscribes to the owner's event to re-check itself.
        /// </summary>
        public event InValidDetectHandler InValidDetect;

        /// <summary>
        /// Last result written by IsValid or NoticeErrors. With an owner link it is ANDed with the
        /// owner's cache, so a valid child still reports false while its owner is invalid; the
        /// setter raises PropertyChanged only when the stored value changes.
        /// </summary>
        public Boolean IsValidCache
        {
            get
            {
                if(IsBelongOwnerValidator && Owner_Validator != null)
                    return _IsValidCache && Owner_Validator.IsValidCache;
                return _IsValidCache;               
            }
            private set
            {
                if (_IsValidCache != value)
                {
                    _IsValidCache = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("IsValidCache"));
                }                
            }
        }
        /// <summary>
        /// Public field backing IsValidCache; writing it directly skips PropertyChanged.
        /// </summary>
        public Boolean _IsValidCache;
        /// <summary>
        /// Each read recomputes and has side effects: it clears and may set FisrtInValidControl and
        /// writes IsValidCache. Lists are checked in a fixed order (required, max length, type,
        /// email, decimal length, expression, exist field, password, value) and the first failing
        /// element ends the scan.
        /// </summary>
        public virtual Boolean IsValid
        {
            get
            {
                FisrtInValidControl = null;
                // Extra check for elements that passed their own flag: an Xceed column with
                // HasValidationError fails without becoming FisrtInValidControl.
                Func<DependencyObject, Boolean> validate = (clm) =>
                    {
                        if(clm is Xceed.Wpf.DataGrid.Column)
                        {
                            if(((Xceed.Wpf.DataGrid.Column)clm).HasValidationError)
                            {
                                IsValidCache = false;
                                return false;
                            }
                        }
                        return true;
                    };
                foreach (var item in _ListElement_Required)
                {
                    DependencyObject el = item;
                    // IsNull true means missing; the nullable flags below fail only on an explicit
                    // false, so a null flag counts as passing.
                    if (GetIsNull(el) == true)
                    {
                        FisrtInValidControl = el;
                        IsValidCache = false;
                        return false;
                    }
                    else
                        if (validate(el) == false)
                            return false;
                }

                foreach (var item in _ListElement_MaxLen)
                {
                    DependencyObject el = item;
                    if (GetIsMaxLenValid(el) == false)
                    {
                        FisrtInValidControl = el;
                        IsValidCache = false;
                        return false;
                    }
                    else
                        if (validate(el) == false)
                            return false;
                }

                foreach (var item in _ListElement_Type)
                {
                    DependencyObject el = item;
                    if (GetIsValidType(el) == false)
                    {
                        FisrtInValidControl = el;
                        IsValidCache = false;
                        return false;
                    }
                    else
                        if (validate(el) == false)
                            return false;
                }
                foreach (var item in _ListElement_Email)
                {
                    DependencyObject el = item;
                    if (GetIsEmail(el) == false)
                    {
                        FisrtInValidControl = el;
                        IsValidCache = false;
                        return false;
                    }
                    else
                        if (validate(el) == false)
                            return false;
                }

                foreach (var item in _ListElement_DecimalLen)
                {
                    DependencyObject el = item;
                    if (GetIsValidDecimalLen(el) == false)
                    {
                        FisrtInValidControl = el;
                        IsValidCache = false;
                        return false;
                    }
                    else
                        if (validate(el) == false)
                            return false;
                }

                foreach (var item in _ListElement_Expression)
                {
                    DependencyObject el = item;
                    if (GetIsValidExpression(el) == false)
                    {
                        FisrtInValidControl = el;
                        IsValidCache = false;
                        return false;
                    }
                    else
                        if (validate(el) == false)
                            return false;
                }
                foreach (var item in _ListElement_ExistField)
                {
                    DependencyObject el = item;
                    // For this rule a false flag, a value already used, is the failure.
                    if (GetIsExistField(el) == false)
                    {
                        FisrtInValidControl = el;
                        IsValidCache = false;
                        return false;
                    }
                    else
                        if (validate(el) == false)
                            return false;
                }
                // A password-pair failure sets no FisrtInValidControl, so nothing is focused for
                // it.
                foreach (var item in _ListElement_RePassword)
                {
                    if (item.IsValid == false)
                    {
                        IsValidCache = false;
                        return false;
                    }
                }
                foreach (var item in _ListElement_Value)
                {
                    DependencyObject el = item;
                    if (GetIsValidValue(el) == false)
                    {
                        FisrtInValidControl = el;
                        IsValidCache = false;
                        return false;
                    }
                    else
                        if (validate(el) == false)
                            return false;
                }
                // With an owner link the final result comes from the owner's full IsValid, which
                // also refreshes the owner's cache and FisrtInValidControl; the returned
                // IsValidCache is then ANDed with the owner's cache again by the getter.
                if(IsBelongOwnerValidator && Owner_Validator != null)
                {
                    IsValidCache = Owner_Validator.IsValid;
                }
                else
                    IsValidCache = true;
                return IsValidCache;
            }
        }

        /// <summary>
        /// Reads IsValid only for its side effects on IsValidCache and FisrtInValidControl;
        /// InValidDetect is not raised, though PropertyChanged can be.
        /// </summary>
        public void ReValueate()
        {
            var isv = IsValid;   
        }


        #region DependencyPropertys

        #region NoticeMaxLenError
        /// <summary>
        /// Per-element message texts, one per rule kind, read by NoticeErrors; most default to an
        /// empty string, while NoticeEmailError defaults to null.
        /// </summary>
        public static readonly DependencyProperty NoticeMaxLenErrorProperty =
        DependencyProperty.RegisterAttached
        (
            "NoticeMaxLenError", 
            typeof(string),
            typeof(Validator), 
            new UIPropertyMetadata(string.Empty)
        );
        public static string GetNoticeMaxLenError(DependencyObject obj)
        {
            return (string)obj.GetValue(NoticeMaxLenErrorProperty);
        }

        public static void SetNoticeMaxLenError(DependencyObject obj, string value)
        {
            obj.SetValue(NoticeMaxLenErrorProperty, value);
        }
        #endregion

        #region NoticeRequiredError
        public static readonly DependencyProperty NoticeRequiredErrorProperty =
        DependencyProperty.RegisterAttached
        (
            "NoticeRequiredError", 
            typeof(string), typeof(Validator), 
            new UIPropertyMetadata (string.Empty)
        );
        public static string GetNoticeRequiredError(DependencyObject obj)
        {
            return (string)obj.GetValue(NoticeRequiredErrorProperty);
        }

        public static void SetNoticeRequiredError(DependencyObject obj, string value)
        {
            obj.SetValue(NoticeRequiredErrorProperty, value);
        }
        #endregion

        #region NoticeTypeError
        public static readonly DependencyProperty NoticeTypeErrorProperty =
        DependencyProperty.RegisterAttached
        (
            "NoticeTypeError", 
            typeof(string),
            typeof(Validator),
            new UIPropertyMetadata("")
        );
        public static string GetNoticeTypeError(DependencyObject obj)
        {
            return (string)obj.GetValue(NoticeTypeErrorProperty);
        }

        public static void SetNoticeTypeError(DependencyObject obj, string value)
        {
            obj.SetValue(NoticeTypeErrorProperty, value);
        }
        #endregion

        #region NoticeEmailError
        /// <summary>
        /// Defaults to null, unlike the other notice properties; AppendFormat writes a null message
        /// as an empty line.
        /// </summary>
        public static readonly DependencyProperty NoticeEmailErrorProperty =
        DependencyProperty.RegisterAttached
        (
            "NoticeEmailError", 
            typeof(string), 
            typeof(Validator), 
            new UIPropertyMetadata(null)
        );
        public static string GetNoticeEmailError(DependencyObject obj)
        {
            return (string)obj.GetValue(NoticeEmailErrorProperty);
        }

        public static void SetNoticeEmailError(DependencyObject obj, string value)
        {
            obj.SetValue(NoticeEmailErrorProperty, value);
        }
        #endregion

        #region NoticeDecimalError
        public static readonly DependencyProperty NoticeDecimalErrorProperty =
        DependencyProperty.RegisterAttached
        (
            "NoticeDecimalError", 
            typeof(string), 
            typeof(Validator),
            new UIPropertyMetadata("")
        );
        public static string GetNoticeDecimalError(DependencyObject obj)
        {
            return (string)obj.GetValue(NoticeDecimalErrorProperty);
        }

        public static void SetNoticeDecimalError(DependencyObject obj, string value)
        {
            obj.SetValue(NoticeDecimalErrorProperty, value);
        }
        #endregion

        #region NoticeExpressionError
        public static readonly DependencyProperty NoticeExpressionErrorProperty =
        DependencyProperty.RegisterAttached
        (
            "NoticeExpressionError", 
            typeof(string), 
            typeof(Validator), 
            new UIPropertyMetadata("")
        );
        public static string GetNoticeExpressionError(DependencyObject obj)
        {
            return (string)obj.GetValue(NoticeExpressionErrorProperty);
        }

        public static void SetNoticeExpressionError(DependencyObject obj, string value)
        {
            obj.SetValue(NoticeExpressionErrorProperty, value);
        }
        #endregion

        #region NoticeExistFieldError
        public static readonly DependencyProperty NoticeExistFieldErrorProperty =
        DependencyProperty.RegisterAttached
        (
            "NoticeExistFieldError", 
            typeof(string), 
            typeof(Validator),
            new UIPropertyMetadata("")
        );
        public static string GetNoticeExistFieldError(DependencyObject obj)
        {
            return (string)obj.GetValue(NoticeExistFieldErrorProperty);
        }

        public static void SetNoticeExistFieldError(DependencyObject obj, string value)
        {
            obj.SetValue(NoticeExistFieldErrorProperty, value);
        }
        #endregion

        #region NoticeValueError
        public static readonly DependencyProperty NoticeValueErrorProperty =
        DependencyProperty.RegisterAttached
        (
            "NoticeValueError", 
            typeof(string), 
            typeof(Validator), 
            new UIPropertyMetadata("")
        );
        public static string GetNoticeValueError(DependencyObject obj)
        {
            return (string)obj.GetValue(NoticeValueErrorProperty);
        }

        public static void SetNoticeValueError(DependencyObject obj, string value)
        {
            obj.SetValue(NoticeValueErrorProperty, value);
        }
        #endregion

        /// <summary>
        /// Every message ends with a newline, so the joined text has one line per failing element.
        /// </summary>
        private void AddNoticeErrors(StringBuilder sError, string error)
        {
            sError.AppendFormat("{0}\n", error);
        }

        /// <summary>
        /// Unlike IsValid, scans every list to the end and collects one line per failing element;
        /// it only ever writes false into IsValidCache, never true. Example: two empty required
        /// boxes with notices "Name" and "Code" give "Name", newline, "Code", newline.
        /// </summary>
        public string NoticeErrors
        {
            get
            {
                var sError = new StringBuilder();

                foreach (var item in _ListElement_Required)
                {
                    var el = item;
                    if (GetIsNull(el) == true)
                    {
                        IsValidCache = false;
                        AddNoticeErrors(sError, GetNoticeRequiredError(el));
                    }
                }

                foreach (var item in _ListElement_MaxLen)
                {
                    var el = item;
                    if (GetIsMaxLenValid(el) == false)
                    {
                        IsValidCache = false;
                        AddNoticeErrors(sError, GetNoticeMaxLenError(el));
                    }
                }

                foreach (var item in _ListElement_Type)
                {
                    var el = item;
                    if (GetIsValidType(el) == false)
                    {
                        IsValidCache = false;
                        AddNoticeErrors(sError, GetNoticeTypeError(el));
                    }
                }
                foreach (var item in _ListElement_Email)
                {
                    var el = item;
                    if (GetIsEmail(el) == false)
                    {
                        IsValidCache = false;
                        AddNoticeErrors(sError, GetNoticeEmailError(el));
                    }
                }

                foreach (var item in _ListElement_DecimalLen)
                {
                    var el = item;
                    if (GetIsValidDecimalLen(el) == false)
                    {
                        IsValidCache = false;
                        AddNoticeErrors(sError, GetNoticeDecimalError(el));
                    }
                }

                foreach (var item in _ListElement_Expression)
                {
                    var el = item;
                    if (GetIsValidExpression(el) == false)
                    {
                        IsValidCache = false;
                        AddNoticeErrors(sError, GetNoticeExpressionError(el));
                    }
                }
                foreach (var item in _ListElement_ExistField)
                {
                    var el = item;
                    if (GetIsExistField(el) == false)
                    {
                        IsValidCache = false;
                        AddNoticeErrors(sError, GetNoticeExistFieldError(el));
                    }
                }
                // Password failures mark the cache invalid but add no text.
                foreach (var item in _ListElement_RePassword)
                {
                    if (item.IsValid == false)
                    {
                        IsValidCache = false;
                    }
                }
                foreach (var item in _ListElement_Value)
                {
                    var el = item;
                    if (GetIsValidValue(el) == false)
                    {
                        IsValidCache = false;
                        AddNoticeErrors(sError, GetNoticeValueError(el));
                    }
                }

                return sError.ToString();
            }
        }

        #region IsMaxLenValid
        /// <summary>
        /// Attached flags written by the one-way bindings: a converter supplies true or false, and
        /// an element without a binding keeps null.
        /// </summary>
        internal static readonly DependencyProperty IsMaxLenValidProperty =
        DependencyProperty.RegisterAttached
        (
            "IsMaxLenValid", 
            typeof(Boolean?),
            typeof(Validator)
        );
        public static Boolean? GetIsMaxLenValid(DependencyObject obj)
        {
            return (Boolean)obj.GetValue(IsMaxLenValidProperty);
        }

        internal static void SetIsMaxLenValid(DependencyObject obj, Boolean? value)
        {
            obj.SetValue(IsMaxLenValidProperty, value);
        }
        #endregion
        #region IsNull
        /// <summary>
        /// Non-nullable, default false; true marks a missing value, making it the only flag IsValid
        /// reads whose failing value is true.
        /// </summary>
        internal static readonly DependencyProperty IsNullProperty =
        DependencyProperty.RegisterAttached
        (
            "IsNull", 
            typeof(Boolean),
            typeof(Validator)
        );
        public static Boolean GetIsNull(DependencyObject obj)
        {
            return (Boolean)obj.GetValue(IsNullProperty);
        }

        internal static void SetIsNull(DependencyObject obj, Boolean value)
        {
            obj.SetValue(IsNullProperty, value);
        }
        #endregion
        #region IsEmail
        internal static readonly DependencyProperty IsEmailProperty =
        DependencyProperty.RegisterAttached
        (
            "IsEmail", 
            typeof(Boolean?),
            typeof(Validator)
        );
        public static Boolean? GetIsEmail(DependencyObject obj)
        {
            return (Boolean?)obj.GetValue(IsEmailProperty);
        }

        internal static void SetIsEmail(DependencyObject obj, Boolean? value)
        {
            obj.SetValue(IsEmailProperty, value);
        }
        #endregion

        #region IsValidType
        internal static readonly DependencyProperty IsValidTypeProperty =
        DependencyProperty.RegisterAttached
        (
            "IsValidType", 
            typeof(Boolean?),
            typeof(Validator)
        );
        public static Boolean? GetIsValidType(DependencyObject obj)
        {
            return (Boolean?)obj.GetValue(IsValidTypeProperty);
        }

        internal static void SetIsValidType(DependencyObject obj, Boolean? value)
        {
            obj.SetValue(IsValidTypeProperty, value);
        }
        #endregion

        #region IsValidValue
        internal static readonly DependencyProperty IsValidValueProperty =
        DependencyProperty.RegisterAttached
        (
            "IsValidValue", 
            typeof(Boolean?),
            typeof(Validator)
        );
        public static Boolean? GetIsValidValue(DependencyObject obj)
        {
            return (Boolean?)obj.GetValue(IsValidValueProperty);
        }

        internal static void SetIsValidValue(DependencyObject obj, Boolean? value)
        {
            obj.SetValue(IsValidValueProperty, value);
        }
        #endregion

        #region IsValidDecimalLen
        internal static readonly DependencyProperty IsValidDecimalLenProperty =
        DependencyProperty.RegisterAttached
        (
            "IsValidDecimalLen", 
            typeof(Boolean?),
            typeof(Validator)
        );
        public static Boolean? GetIsValidDecimalLen(DependencyObject obj)
        {
            return (Boolean?)obj.GetValue(IsValidDecimalLenProperty);
        }

        internal static void SetIsValidDecimalLen(DependencyObject obj, Boolean? value)
        {
            obj.SetValue(IsValidDecimalLenProperty, value);
        }
        #endregion

        #region IsValidExpression
        /// <summary>
        /// The only flag with a change callback; it forwards each change to the static
        /// OnIsValidExpressionChanged event, shared by all Validator instances.
        /// </summary>
        internal static readonly DependencyProperty IsValidExpressionProperty =
            DependencyProperty.RegisterAttached
            (
                "IsValidExpression", 
                typeof(Boolean?),
                typeof(Validator),
                new FrameworkPropertyMetadata(null,
                                              new PropertyChangedCallback(IsValidExpressionChangedCallBack))
            );

        public static Boolean? GetIsValidExpression(DependencyObject obj)
        {
            return (Boolean?)obj.GetValue(IsValidExpressionProperty);
        }

        internal static void SetIsValidExpression(DependencyObject obj, Boolean? value)
        {
            obj.SetValue(IsValidExpressionProperty, value);
        }

        delegate void IsValidExpressionChangedEvent(
            object sender, 
            DependencyPropertyChangedEventArgs a);
        private static event IsValidExpressionChangedEvent OnIsValidExpressionChanged;


        private static void IsValidExpressionChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if(OnIsValidExpressionChanged != null)
            {
                OnIsValidExpressionChanged(d, e);
            }
        }
        #endregion


        #region ConstraintUIs
        /// <summary>
        /// Per element, the elements whose expression bindings ValueChanged refreshes when this
        /// element's value changes; null until AddConstraint creates the list.
        /// </summary>
        public static readonly DependencyProperty
            ConstraintUIsProperty =
        DependencyProperty.RegisterAttached
        (
            "ConstraintUIs", 
            typeof(List<DependencyObject>),
            typeof(Validator),
            new UIPropertyMetadata(null)
        );
        public static List<DependencyObject> GetConstraintUIs(DependencyObject obj)
        {
            return (List<DependencyObject>)obj.GetValue(ConstraintUIsProperty);
        }

        public static void SetConstraintUIs(DependencyObject obj, List<DependencyObject> value)
        {
            obj.SetValue(ConstraintUIsProperty, value);
        }
        #endregion

        #region IsExistField
        /// <summary>
        /// Result of ExistFieldTextToException: true when the text may be used, false when it
        /// clashes with an existing entity.
        /// </summary>
        internal static readonly DependencyProperty
            IsExistFieldProperty =
        DependencyProperty.RegisterAttached
        (
            "IsExistField", 
            typeof(Boolean?),
            typeof(Validator)
        );
        public static Boolean? GetIsExistField(DependencyObject obj)
        {
            return (Boolean?)obj.GetValue(IsExistFieldProperty);
        }

        internal static void SetIsExistField(DependencyObject obj, Boolean? value)
        {
            obj.SetValue(IsExistFieldProperty, value);
        }
        #endregion


        #region IsOverFlowDecimal
        /// <summary>
        /// Read by the overflow trigger that SetTextBoxStyle adds when maxDecimal is given.
        /// </summary>
        internal static readonly DependencyProperty IsOverFlowDecimalProperty =
        DependencyProperty.RegisterAttached
        (
            "IsOverFlowDecimal", 
            typeof(Boolean?),
            typeof(Validator)
        );
        public static Boolean? GetIsOverFlowDecimal(DependencyObject obj)
        {
            return (Boolean)obj.GetValue(IsOverFlowDecimalProperty);
        }

        internal static void SetIsOverFlowDecimal(DependencyObject obj, Boolean? value)
        {
            obj.SetValue(IsOverFlowDecimalProperty, value);
        }
        #endregion 
        #endregion

        #region Requireds
        /// <summary>
        /// Flags a ComboBox as missing, returning true, when SelectedItem is null.
        /// </summary>
        private class RequiredSelectedItemToException : IValueConverter
        {
            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                    return true;
                return false;
            }

            /// <summary>
            /// ConvertBack throws; every binding built in this class is OneWay, so none of them
            /// calls it.
            /// </summary>
            object IValueConverter.ConvertBack(object value, Type targetType,
                                               object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the inverse of funcValid, turning a validity test into a failure flag.
        /// </summary>
        internal class FuncToException : IValueConverter
        {
            private Func<object, bool> FuncValid;
            internal FuncToException(Func<object, bool> funcValid)
            {
                FuncValid = funcValid;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return !FuncValid(value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Flags a CheckBox as missing when IsChecked is null, the indeterminate state; checked and
        /// unchecked both pass.
        /// </summary>
        private class RequiredCheckedToException : IValueConverter
        {
            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                    return true;
                return false;
            }

            object IValueConverter.ConvertBack(object value, Type targetType,
                                               object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region  UIToValid

        /// <summary>
        /// Runs condition on the bound value to produce the IsValidExpression flag; a null
        /// condition yields false, so the element counts as failing.
        /// </summary>
        public class UIToValid : IValueConverter
        {
            private Func<object, bool> condition;

            public UIToValid(Func<object, Boolean> condition)
            {
                this.condition = condition;
            }
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return condition != null && condition(value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }
        #endregion
        #region EmailTextToException
        internal class EmailTextToException : IValueConverter
        {
            #region IValueConverter Members

            internal static bool IsEmailFormat(object value)
            {
                if (String.IsNullOrEmpty(value.ToString()))
                    return true;
                var r = new Regex(@"\b[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,4}\b",
                    RegexOptions.IgnoreCase | RegexOptions.Multiline |
                    RegexOptions.Compiled | RegexOptions.Singleline |
                    RegexOptions.ExplicitCapture);
                Match m = r.Match((String)value);
                return !String.IsNullOrEmpty(m.Value);
            }
            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return IsEmailFormat(value);
            }

            object IValueConverter.ConvertBack(object value, Type targetType,
                                               object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
            #endregion
        }
        #endregion
        #region RequiredTextToException
        /// <summary>
        /// Flags missing when the value is null or its text is empty; text holding only spaces
        /// counts as present.
        /// </summary>
        private class RequiredTextToException : IValueConverter
        {
            #region IValueConverter Members

            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                    return true;
                else
                    if (string.IsNullOrEmpty(value.ToString()))
                        return true;
                return false;
            }

            object IValueConverter.ConvertBack(object value, Type targetType,
                                               object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
            #endregion
        }
        #endregion 
        #region MaxLenTextToValid
        /// <summary>
        /// Passes null and any text of at most MaxLen characters.
        /// </summary>
        private class MaxLenTextToValid : IValueConverter
        {
            #region IValueConverter Members

            private int MaxLen;
            public MaxLenTextToValid(int nMaxLen)
            {
                MaxLen = nMaxLen;
            }
            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                    return true;
                else
                    if (value.ToString().Length <= MaxLen)
                        return true;
                return false;
            }

            object IValueConverter.ConvertBack(object value, Type targetType,
                                               object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
            #endregion
        }
        #endregion 
        #region ExistFieldTextToException
        /// <summary>
        /// Returns false, meaning already used, on a match in Data.Entities. StandBy accepts at
        /// once; New rejects any entity whose field equals the text; Edit rejects a match only when
        /// it differs from Data.OldValue, so keeping the record's own value passes. Example in Edit
        /// with OldValue "A01" and fields "A01", "B02": "A01" passes, "B02" fails.
        /// </summary>
        private class ExistFieldTextToException<TEntity> : IValueConverter where TEntity : EntityBase2
        {
            #region IValueConverter Members

            private ExistFieldValidatorData<TEntity> _Data;
            public ExistFieldTextToException(ExistFieldValidatorData<TEntity> data)
            {
                Data = data;
            }
            public ExistFieldValidatorData<TEntity> Data
            {
                get { return _Data; }
                set { _Data = value; }
            }
            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                Debug.Assert(Data != null);
                // Null text returns false, and a null entity list returns true.
                if (value != null)
                {
                    String sValue = (string)value;
                    IList<TEntity> us = Data.Entities;
                    if (us != null)
                    {
                        foreach (var el in us)
                        {
                            var sm = Data.StateModify;
                            // StateModify is read for each entity, but StandBy returns on the
                            // first one, and an empty list returns true in any state.
                            if (sm == StateModify.StandBy)
                            {
                                return true;
                            }
                            else if (sm == StateModify.New)
                            {
                                var strN = Data.GetField(el);
                                if (strN != null)
                                    if (strN.Equals(value))
                                        return false;
                            }
                            else if (sm == StateModify.Edit)
                            {
                                String strO = Data.OldValue;
                                String strN = Data.GetField(el);
                                if (strN != null)
                                    if (strN.Equals(value))
                                        if (!strN.Equals(strO))
                                            return false;
                            }
                        }
                        return true;
                    }
                    return true;
                }
                return false;
            }

            object IValueConverter.ConvertBack(object value, Type targetType,
                                               object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
            #endregion
        }
        #endregion 
        #region DecimalTextLenToException


        /// <summary>
        /// Checks the decimal places and total width of a number given as text or Decimal; empty
        /// text passes and unparsable text fails.
        /// </summary>
        internal class DecimalTextLenToException : IValueConverter
        {
            #region IValueConverter Members
            private int? MaxLen;
            private int? MaxLenAfterDecimalPoint;
            public DecimalTextLenToException(int? aMaxLen, int? aMaxLenAfterDecimalPoint)
            {
                MaxLen = aMaxLen;
                MaxLenAfterDecimalPoint = aMaxLenAfterDecimalPoint;
            }
            public static bool IsValid(object value, int? aMaxLen, int? aMaxLenAfterDecimalPoint)
            {
                if(value is String)
                {
                    if (String.IsNullOrEmpty((String)value))
                        return true;
                }
                // A value that is neither Decimal nor string, null included, is checked as 0.
                Decimal dValue = new Decimal(0);

                if (value is Decimal)
                    dValue = (Decimal)value;
                else if (value is String)
                {
                    // Parsed with the current culture and the default number style.
                    // DecimalTextToException instead uses NumberStyles.Currency with nfiALROREX.
                    if (!Decimal.TryParse((String)value, out dValue))
                        return false;
                }
                // Fails when rounding to aMaxLenAfterDecimalPoint places changes the value.
                // Example with 2 places: 1.23 stays 1.23 and passes, while 1.234 rounds to 1.23
                // and fails.
                Boolean isNotRoundLenAfterDecimalPoint = aMaxLenAfterDecimalPoint.HasValue ? Math.Round(dValue, aMaxLenAfterDecimalPoint.Value) == dValue : true;
                if (!isNotRoundLenAfterDecimalPoint)
                    return false;

                // aMaxLen requires aMaxLenAfterDecimalPoint to have a value, as the assertion
                // states.
                if (aMaxLen.HasValue)
                {
                    Debug.Assert(aMaxLenAfterDecimalPoint.HasValue);
                    // The width allowance adds one character for the decimal point, plus one more
                    // when all digits are decimals, for the leading zero. Example (5,2): len 6, so
                    // 123.45 formats as "123.45" and passes, while 1234.5 formats as "1234.50",
                    // seven characters, and fails; with (2,2) len is 4 and 0.12 passes.
                    int len = aMaxLen.Value;
                    int len2 = aMaxLenAfterDecimalPoint.Value;
                    if (len2 == len)
                        len++;

                    if (aMaxLenAfterDecimalPoint.Value > 0)
                        len++;
                    String s;
                    // Math.Abs keeps a minus sign out of the width, and the F format pads to
                    // exactly the allowed number of decimal places.
                    s = (Math.Abs(dValue)).ToString("F" + aMaxLenAfterDecimalPoint.Value.ToString());
                    return s.Length <= len;
                }
                else
                    return true;
            }
            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return IsValid(value, MaxLen, MaxLenAfterDecimalPoint);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }

            #endregion

        }
        #endregion
        #region DecimalTextToException
        
        /// <summary>
        /// Empty text passes; otherwise the text must parse with NumberStyles.Currency and
        /// nfiALROREX.
        /// </summary>
        private class DecimalTextToException : IValueConverter
        {
            public static Boolean IsValid(object value)
            {
                if(String.IsNullOrEmpty((String)value))
                    return true;
                Decimal d;
                return Decimal.TryParse((String)value, NumberStyles.Currency, Bindings.NumberConverter.nfiALROREX, out d);
            }
            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return IsValid(value);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Passes only text that parses as an int above zero; empty, zero, negative or unparsable
        /// text fails, since a failed TryParse leaves n at 0. Example: "7" passes, "0", "-3" and
        /// "abc" fail.
        /// </summary>
        private class NotNullIntegerTextToException : IValueConverter
        {
            #region IValueConverter Members

            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                    return false;
                
                if (string.IsNullOrEmpty(value.ToString()))
                    return false;
                
                int n;
                int.TryParse(value.ToString(), out n);
                return n > 0;
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }

            #endregion
        }


        /// <summary>
        /// Same rule for decimals parsed with the currency style and nfiALROREX: only a parsed
        /// value above zero passes, so "0" and unparsable text fail.
        /// </summary>
        private class NotNullDecimalTextToException : IValueConverter
        {
            public static Boolean IsValid(object value)
            {

                if (string.IsNullOrEmpty((String)value))
                    return false;
                Decimal d;
                Decimal.TryParse((String)value, NumberStyles.Currency, NumberConverter.nfiALROREX, out d);
                return d > new Decimal(0);
            }
            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return IsValid(value);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Empty passes; otherwise the text must parse as an int with the default integer style and
        /// current culture, so "1,000" and "2147483648" both fail.
        /// </summary>
        private class IntegerTextToException : IValueConverter
        {
            #region IValueConverter Members

            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                    return true;

                if (string.IsNullOrEmpty(value.ToString()))
                    return true;
                int n;
                return int.TryParse(value.ToString(), out n);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }

            #endregion
        }

        /// <summary>
        /// Same test for short, range -32768 to 32767: "40000" fails.
        /// </summary>
        private class SmallIntegerTextToException : IValueConverter
        {
            #region IValueConverter Members

            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                    return true;
                if (string.IsNullOrEmpty(value.ToString()))
                    return true;
                short n;
                return short.TryParse(value.ToString(), out n);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }

            #endregion
        }

        /// <summary>
        /// Empty passes; otherwise float.TryParse with its default style and the current culture
        /// decides.
        /// </summary>
        private class FloatTextToException : IValueConverter
        {
            #region IValueConverter Members

            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                    return true;
                if (string.IsNullOrEmpty(value.ToString()))
                    return true;
                float n;
                return float.TryParse(value.ToString(), out n);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }

            #endregion
        }
        /// <summary>
        /// Currency style with nfiALROREX; empty passes.
        /// </summary>
        private class DoubleTextToException : IValueConverter
        {
            #region IValueConverter Members

            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (string.IsNullOrEmpty((string)value))
                    return true;
                double d;
                return double.TryParse((string)value, NumberStyles.Currency, NumberConverter.nfiALROREX, out d);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }

            #endregion
        }
        /// <summary>
        /// Fails only when the text exactly equals one of the excluded strings, compared
        /// case-sensitively. The constructor copies the array, so later changes by the caller have
        /// no effect; a null or empty array leaves ExceptionStrings null and all text passes.
        /// Example with {"0", "N/A"}: "0" fails, "00" and "n/a" pass.
        /// </summary>
        private class TextToNotIncludeException : IValueConverter
        {
            #region IValueConverter Members
            String[] ExceptionStrings;
            public TextToNotIncludeException(String[] sExceptionStrings)
            {
                if (sExceptionStrings == null || sExceptionStrings.Length == 0)
                    return;
                ExceptionStrings = new string[sExceptionStrings.Length];
                sExceptionStrings.CopyTo(ExceptionStrings, 0);
            }
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                String v = (string)value;
                if (String.IsNullOrEmpty(v) || ExceptionStrings == null)
                    return true;
                return !ExceptionStrings.Contains(v);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }

            #endregion
        }

        #endregion

        #region RequiredSelectedDateToException
        /// <summary>
        /// Flags a DatePicker as missing when SelectedDate is null.
        /// </summary>
        private class RequiredSelectedDateToException : IValueConverter
        {
            #region IValueConverter Members

            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                    return true;
                return false;
            }

            object IValueConverter.ConvertBack(object value, Type targetType,
                                               object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
            #endregion
        }
        #endregion
        #region SelectedDateToValid
        /// <summary>
        /// Hands the bound SelectedDate, as DateTime?, to Condition and returns its answer as the
        /// IsValidExpression flag.
        /// </summary>
        private class SelectedDateToValid : IValueConverter
        {
            #region IValueConverter Members

            private Func<DateTime?, Boolean> Condition;
            internal SelectedDateToValid(Func<DateTime?, Boolean> condition)
            {
                Debug.Assert(condition != null);
                Condition = condition;
            }
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                DateTime? d = (DateTime?)value;   
                return Condition(d);
            }
            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
            #endregion
        }
        #endregion
        #region RequiredCheckedStateToException
        /// <summary>
        /// Flags a CheckBox4State as missing when CurrentState is null.
        /// </summary>
        private class RequiredCheckedStateToException : IValueConverter
        {
            #region IValueConverter Members

            object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null)
                    return true;
                return false;
            }

            object IValueConverter.ConvertBack(object value, Type targetType,
                                               object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Reached through the Close cell handler: detaches every notifier and disposes both cells,
        /// while bindings, styles and list contents stay on the controls.
        /// </summary>
        private void Dispose()
        {
            RemoveHandlers();
            ((IDisposable)Cell_Valid).Dispose();
            ((IDisposable)Cell_InValid).Dispose();
        }



        /// <summary>
        /// Clears the binding only when a Binding is attached to that property; the flag then loses
        /// its local value.
        /// </summary>
        private static void RemoveBinding(DependencyObject element, DependencyProperty propery)
        {
            if (element == null)
                return;
            Binding binding = BindingOperations.GetBinding(element, propery);
            if (binding != null)
                BindingOperations.ClearBinding(element, propery);

        }
        public event PropertyChangedEventHandler PropertyChanged;

        #region Xceed wpf


        /// <summary>
        /// Setting the current value again is ignored once a value exists. Setting true looks up
        /// the owner's validator and subscribes to its InValidDetect; setting false unsubscribes
        /// and drops the link. The getter asserts a value was set, which the constructor ensures.
        /// </summary>
        public Boolean IsBelongOwnerValidator { get { Debug.Assert(_IsBelongOwnerValidator.HasValue); return _IsBelongOwnerValidator.Value; } set { if (_IsBelongOwnerValidator != value || !_IsBelongOwnerValidator.HasValue) { _IsBelongOwnerValidator = value; if (_IsBelongOwnerValidator.Value) { Owner_Validator = FU_ValidatorProperties.SafeGetValidator(Owner); if (Owner_Validator != null) { Owner_Validator.InValidDetect += Owner_Validator_InValidDetect; } } else { if (Owner_Validator != null) { Owner_Validator.InValidDetect -= Owner_Validator_InValidDetect; } Owner_Validator = null; } } } }
        /// <summary>
        /// Null only until the constructor assigns IsBelongOwnerValidator.
        /// </summary>
        private Boolean? _IsBelongOwnerValidator = null;
        /// <summary>
        /// Per-rule element lists scanned by IsValid and NoticeErrors; only this first one is
        /// observed through CollectionChanged.
        /// </summary>
        ObservableCollection<DependencyObject> _ListElement_Required = new ObservableCollection<DependencyObject>();
        ObservableCollection<DependencyObject> _ListElement_MaxLen = new ObservableCollection<DependencyObject>();
        ObservableCollection<DependencyObject> _ListElement_Type = new ObservableCollection<DependencyObject>();
        ObservableCollection<DependencyObject> _ListElement_Value = new ObservableCollection<DependencyObject>();
        ObservableCollection<DependencyObject> _ListElement_DecimalLen = new ObservableCollection<DependencyObject>();
        ObservableCollection<DependencyObject> _ListElement_Email = new ObservableCollection<DependencyObject>();
        ObservableCollection<DependencyObject> _ListElement_Expression = new ObservableCollection<DependencyObject>();
        ObservableCollection<DependencyObject> _ListElement_ExistField = new ObservableCollection<DependencyObject>();
        ObservableCollection<PasswordReTypeTooltip> _ListElement_RePassword = new ObservableCollection<PasswordReTypeTooltip>();
        /// <summary>
        /// Last result forwarded to InValidDetect subscribers.
        /// </summary>
        private bool _IsValid = true;
        /// <summary>
        /// Set by IsValid to the element that ended the last scan, or null when it passed; the
        /// CheckOnLastVerification handler focuses it.
        /// </summary>
        public DependencyObject FisrtInValidControl = null;


        /// <summary>
        /// Any change reported by the owner validator re-runs this validator.
        /// </summary>
        private void Owner_Validator_InValidDetect(object sender, ValidatorEventArgs e)
        {
            IsValidCanChanged(null, null);
        }
        /// <summary>
        /// Notifier registrations kept so RemoveHandlers can detach them; null after
        /// RemoveHandlers, after which the Add* methods skip registration.
        /// </summary>
        private List<NotifierLog> DelegateAdded = new List<NotifierLog>();

        /// <summary>
        /// For each column, mirrors HasValidationError through HasValidatorErrorToIsValid onto an
        /// attached flag and adds an XceedGrid_IsRequired rule that receives this validator.
        /// </summary>
        private void SetupRequiredXceedColumnValidation(params Xceed.Wpf.DataGrid.Column[] columns)
        {
            Debug.Assert(columns != null);
            foreach (var column in columns)
            {
                var b = new Binding(Xceed.Wpf.DataGrid.ColumnBase.HasValidationErrorProperty.Name)
                {
                    RelativeSource = RelativeSource.Self,
                    Converter = new HasValidatorErrorToIsValid(),
                    Mode = BindingMode.OneWay,
                };
                BindingOperations.SetBinding(column, Validator.IsEmailProperty, b);

                var temp = new XceedGrid_IsRequired(this, column);
                column.CellValidationRules.Add(temp);
            }
        }
        /// <summary>
        /// Same binding pattern, with an XceedGrid_MaxLen rule carrying nMaxLen.
        /// </summary>
        private void SetupMaxLenXceedColumnValidation(int nMaxLen, params Xceed.Wpf.DataGrid.Column[] columns)
        {
            Debug.Assert(columns != null);
            foreach (var column in columns)
            {
                var b = new Binding(Xceed.Wpf.DataGrid.ColumnBase.HasValidationErrorProperty.Name)
                {
                    RelativeSource = RelativeSource.Self,
                    Converter = new HasValidatorErrorToIsValid(),
                    Mode = BindingMode.OneWay,
                };
                BindingOperations.SetBinding(column, Validator.IsEmailProperty, b);

                var temp = new XceedGrid_MaxLen(this, column, nMaxLen);
                column.CellValidationRules.Add(temp);
            }
        }
        /// <summary>
        /// Same binding pattern, with an XceedGrid_DecimalLen rule carrying both length limits.
        /// </summary>
        private void SetupDecimalLenXceedColumnValidation(int? nMaxLen, int? nMaxLenAfterDecimalPoint, params Xceed.Wpf.DataGrid.Column[] columns)
        {
            Debug.Assert(columns != null);
            foreach (var column in columns)
            {
                var b = new Binding(Xceed.Wpf.DataGrid.ColumnBase.HasValidationErrorProperty.Name)
                {
                    RelativeSource = RelativeSource.Self,
                    Converter = new HasValidatorErrorToIsValid(),
                    Mode = BindingMode.OneWay,
                };
                BindingOperations.SetBinding(column, IsEmailProperty, b);
                var temp = new XceedGrid_DecimalLen(this, column, nMaxLen, nMaxLenAfterDecimalPoint);
                column.CellValidationRules.Add(temp);
            }
        }
        /// <summary>
        /// Same binding pattern, with an XceedGrid_IsEmailFormat rule.
        /// </summary>
        private void SetupEmailXceedColumnValidation(params Xceed.Wpf.DataGrid.Column[] columns)
        {
            Debug.Assert(columns != null);
            foreach (var column in columns)
            {
                var b = new Binding(ColumnBase.HasValidationErrorProperty.Name)
                {
                    RelativeSource = RelativeSource.Self,
                    Converter = new HasValidatorErrorToIsValid(),
                    Mode = BindingMode.OneWay,
                };
                BindingOperations.SetBinding(column, Validator.IsEmailProperty, b);

                var temp = new XceedGrid_IsEmailFormat(this, column);
                column.CellValidationRules.Add(temp);
            }
        }

        /// <summary>
        /// Maps the column's own HasValidationError into IsValidExpression, so IsValid sees column
        /// errors through that flag, and adds an XceedGrid_IsValidExpression rule holding the
        /// condition and warning.
        /// </summary>
        private void SetupValidExpressionXceedColumnValidation(Func<object, Xceed.Wpf.DataGrid.CellValidationContext, Boolean> ValidatorExpression, Func<Object> ValidatorWarning,
            params Xceed.Wpf.DataGrid.Column[] columns)
        {
            Debug.Assert(columns != null);
            foreach (var column in columns)
            {
                var b = new Binding
                {
                    Path = new PropertyPath(ColumnBase.HasValidationErrorProperty.Name),
                    RelativeSource = RelativeSource.Self,
                    Converter = new HasValidatorErrorToIsValid(),
                    Mode = BindingMode.OneWay,
                };
                BindingOperations.SetBinding(column, Validator.IsValidExpressionProperty, b);

                var temp = new XceedGrid_IsValidExpression(this, column, ValidatorExpression, ValidatorWarning);
                column.CellValidationRules.Add(temp);
            }
        }
        #endregion


        #region SetupUIValidation

        /// <summary>
        /// Binds the element's property named by property one-way through UIToValid into
        /// IsValidExpression; the visual trigger is added only for text boxes.
        /// </summary>
        private static void SetupUIValidation(FrameworkElement element, String property, Func<object, Boolean> condition, Func<object> tooltip)
        {

            if (element == null)
                return;
            Binding binding = new Binding
                {
                    Path = new PropertyPath(property),
                    RelativeSource = RelativeSource.Self,
                    Converter = new UIToValid(condition),
                    Mode = BindingMode.OneWay,
                };
            element.SetBinding(IsValidExpressionProperty, binding);
            // Error Style
            SetUIStyle(element, tooltip);
        }

        private static void SetupUIValidation<TType>(Func<object, Boolean> condition, Func<object> tooltip,
            params TType[] elements) where TType : DependencyObject
        {
            if (elements == null || elements.Length == 0)
                return;

            // Xceed column type arguments throw here; columns go through
            // SetupValidExpressionXceedColumnValidation instead.
            if (typeof(Xceed.Wpf.DataGrid.Column).IsAssignableFrom(typeof(TType)))
            {
                throw new NotImplementedException();
            }
            var property = GetPropertyDefault(typeof(TType));
            foreach (var element in elements)
            {
                var el = (DependencyObject)element;
                // Elements that are not FrameworkElements are skipped without error.
                if (el is FrameworkElement)
                    SetupUIValidation((FrameworkElement)el, property, condition, tooltip);
            }
        }

        private static void SetupUIValidation(Func<object, Boolean> condition, Func<object> tooltip,
            params DependencyObject[] elements)
        {
            if (elements == null)
                return;
            foreach (var el in elements)
            {
                if (el is Xceed.Wpf.DataGrid.Column)
                {
                    throw new NotImplementedException();
                }
                else if (el is FrameworkElement)
                {
                    var property = GetPropertyDefault(el.GetType());
                    SetupUIValidation((FrameworkElement)el, property, condition, tooltip);
                }
            }
        }

        /// <summary>
        /// Maps a control type to the property its condition sees: Text for any TextBoxBase, and
        /// IsChecked, CurrentState or SelectedItem only for exactly those types. Anything else gets
        /// "", and an empty path makes the binding pass the element itself. Example: a PasswordBox
        /// or a ComboBox subclass gets "".
        /// </summary>
        private static String GetPropertyDefault(Type type)
        {
            String property = "";
            if (typeof(TextBoxBase).IsAssignableFrom(type))
                property = "Text";
            if (type == typeof(System.Windows.Controls.CheckBox))
                property = "IsChecked";
            if (type == typeof(CheckBox4State))
                property = "CurrentState";
            if (type == typeof(ComboBox))
                property = "SelectedItem";
            return property;
        }

        /// <summary>
        /// Only TextBox-derived elements get a trigger; the tooltip function is called once here
        /// and cast to string, so later changes to what it returns are not shown.
        /// </summary>
        private static void SetUIStyle(FrameworkElement element, Func<object> toolTipValidExpression)
        {
            if (typeof(TextBox).IsAssignableFrom(element.GetType()))
            {
                SetTextBoxStyle_Expression((TextBox)element, (string)toolTipValidExpression());
            }
        }
        #endregion

        #region TooltipResource
        /// <summary>
        /// Skips a trigger instance that is already in the style's collection.
        /// </summary>
        private static void AddTrigger(Style style, TriggerBase trigger)
        {
            if (style.Triggers.Contains(trigger))
                return;
            style.Triggers.Add(trigger);
        }

        private static void SetTextBoxStyle_Required(TextBoxBase txt)
        {
        }

        /// <summary>
        /// Red border and tooltip while IsNull is true.
        /// </summary>
        private static Trigger GetTrigger_ValidationRequired_TextBox(String toolTip)
        {
            var trigger = new Trigger { Property = IsNullProperty, Value = true };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }


        private static Trigger GetTrigger_ValidationMaxLen_TextBox(String toolTip)
        {
            var trigger = new Trigger { Property = IsMaxLenValidProperty, Value = false };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }

        /// <summary>
        /// Email failures use a blue-violet border instead of red.
        /// </summary>
        private static Trigger GetTrigger_ValidationEmail_TextBox(String toolTip)
        {
            var trigger = new Trigger { Property = IsEmailProperty, Value = false };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.BlueViolet)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }

        private static Trigger GetTrigger_ValidationType(String toolTip)
        {
            var trigger = new Trigger { Property = IsValidTypeProperty, Value = false };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }

        private static Trigger GetTrigger_ValidationExpression_TextBox(String toolTip)
        {
            var trigger = new Trigger { Property = IsValidExpressionProperty, Value = false };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }

        /// <summary>
        /// Replaces the tooltip of the first IsValidExpression-false trigger in the text box's
        /// style. A style in use is sealed, so a new Style with the same TargetType is built from
        /// the other triggers and every setter, plus a copy of that trigger with the new tooltip,
        /// then assigned. Every path returns false.
        /// </summary>
        private static Boolean ResetTrigger_ValidationExpression_TextBox(TextBoxBase txt, String toolTip)
        {
            if (txt.Style == null || txt.Style.Triggers == null)
                return false;
            Trigger t0 = null;
            foreach (var tb in txt.Style.Triggers)
            {
                Trigger t1 = tb as Trigger;
                if (t1 != null)
                    if (t1.Property == IsValidExpressionProperty
                        && (t1.Value is Boolean && (Boolean)t1.Value == false))
                    {
                        t0 = t1;
                        break;
                    }
            }
            if (t0 == null)
                return false;

            Setter s0 = null;
            foreach (var ss in t0.Setters)
            {
                Setter s = ss as Setter;
                if (s != null)

                    if (s.Property == FrameworkElement.ToolTipProperty)
                    {
                        s0 = s;
                        break;
                    }
            }
            if (s0 != null)
            {
                Setter setter_New = new Setter() { Property = s0.Property, Value = toolTip };
                Style st = new Style(txt.Style.TargetType);
                foreach (var tb in txt.Style.Triggers)
                {
                    if (tb != t0)
                        st.Triggers.Add(tb);
                }
                foreach (var ss in txt.Style.Setters)
                {
                    st.Setters.Add(ss);
                }

                // The replacement trigger keeps the original's other setters and takes the new
                // tooltip setter last.
                var tg_New = new Trigger { Property = t0.Property, Value = t0.Value };
                foreach (var ss in t0.Setters)
                {
                    if (ss != s0)
                        tg_New.Setters.Add(ss);
                }

                tg_New.Setters.Add(new Setter() { Property = s0.Property, Value = toolTip });


                st.Triggers.Add(tg_New);
                txt.Style = null;
                txt.Style = st;
            }
            return false;
        }

        private static Trigger GetTrigger_ValidationOverflowDecimal(String toolTip)
        {
            var trigger = new Trigger { Property = IsOverFlowDecimalProperty, Value = true };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }

        /// <summary>
        /// MultiTrigger: the value flag must be false and, when given, the caller's condition must
        /// hold too.
        /// </summary>
        private static TriggerBase GetTrigger_ValidationValue(String toolTip, Condition condition)
        {
            var trigger = new MultiTrigger();
            trigger.Conditions.Add(new Condition { Property = IsValidValueProperty, Value = false });
            if (condition != null)
                trigger.Conditions.Add(condition);
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }

        private static Trigger GetTrigger_ValidationDecimalLen(String toolTip)
        {
            var trigger = new Trigger { Property = IsValidDecimalLenProperty, Value = false };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }
        
        #endregion

        #region Required_TextBox
        /// <summary>
        /// The final style holds the new validation triggers first, then the old style's setters
        /// and triggers when the old style has setters. Later triggers win when both set the same
        /// property, so old triggers override validation ones on a conflict, and repeated setup
        /// calls accumulate triggers.
        /// </summary>
        private static void MergeTextBoxStyle(TextBoxBase txt, Style style)
        {
            if (txt.Style != null && txt.Style.Setters != null)
            {
                foreach (Setter st in txt.Style.Setters)
                {
                    style.Setters.Add(st);
                }
                foreach (TriggerBase tg in txt.Style.Triggers)
                {
                    style.Triggers.Add(tg);
                }
            }
            txt.Style = null;
            txt.Style = style;
        }

        private static void AddTextBoxStyle(TextBoxBase txt, String toolTip)
        {
            SetTextBoxStyle(txt, toolTip, null);
        }

        /// <summary>
        /// Tooltip is ValidationInfos.NumberFormat followed by the limits. Example: (5,2) appends "
        /// (5,2)", and (null,2) appends " (,2)".
        /// </summary>
        private static void AddTextBoxStyle_DecimalLen(TextBoxBase txt, int? aMaxLen, int? aMaxLenAfterDecimalPoint)
        {
            var style = new Style(txt.GetType());
            AddTrigger(style, GetTrigger_ValidationDecimalLen(String.Format("{0} ({1},{2})", ValidationInfos.NumberFormat, (aMaxLen.HasValue?aMaxLen.ToString():""), (aMaxLenAfterDecimalPoint.HasValue?aMaxLenAfterDecimalPoint.ToString():""))));
            MergeTextBoxStyle(txt, style);
        }

        private static void SetTextBoxStyle(TextBoxBase txt, String toolTip)
        {
            SetTextBoxStyle(txt, toolTip, null, null);
        }

        private static void SetTextBoxStyle(TextBoxBase txt, String toolTip, int? maxDecimal)
        {
            SetTextBoxStyle(txt, toolTip, maxDecimal, null);
        }

        /// <summary>
        /// Adds required, max-length, email, type and value triggers and merges them into the
        /// existing style, keeping its triggers.
        /// </summary>
        private static void SetTextBoxStyle2(TextBoxBase txt, String toolTip, Condition conditionNotice)
        {
            var style = new Style(txt.GetType());
            AddTrigger(style, GetTrigger_ValidationRequired_TextBox(ValidationInfos.RequiredField));
            AddTrigger(style, GetTrigger_ValidationMaxLen_TextBox(toolTip));
            AddTrigger(style, GetTrigger_ValidationEmail_TextBox(ValidationInfos.EmailFormat));
            AddTrigger(style, GetTrigger_ValidationType(toolTip));
            AddTrigger(style, GetTrigger_ValidationValue(toolTip, conditionNotice));
            MergeTextBoxStyle(txt, style);
        }

        /// <summary>
        /// Builds a similar style without a max-length trigger and with an overflow trigger when
        /// maxDecimal is set; only the old style's setters are copied, not its triggers, so any
        /// earlier trigger on the box is dropped.
        /// </summary>
        private static void SetTextBoxStyle(TextBoxBase txt, String toolTip, int? maxDecimal, Condition conditionNotice)
        {
            var style = new Style(txt.GetType());
            AddTrigger(style, GetTrigger_ValidationRequired_TextBox(ValidationInfos.RequiredField));
            AddTrigger(style, GetTrigger_ValidationEmail_TextBox("Must be email format. Ex: abc@cdf.ghi"));
            AddTrigger(style, GetTrigger_ValidationType(toolTip));
            AddTrigger(style, GetTrigger_ValidationValue(toolTip, conditionNotice));
            if (maxDecimal != null)
            {
                AddTrigger(style, GetTrigger_ValidationOverflowDecimal("Số lẻ thập phân phải < " + maxDecimal.Value));
            }

            if (txt.Style != null)
                foreach (Setter setter in txt.Style.Setters)
            {
                style.Setters.Add(setter);
            }

            txt.Style = null;
            txt.Style = style;
        }

        private static void SetTextBoxStyle_Expression(TextBoxBase txt, String toolTip)
        {
            var style = new Style(txt.GetType());
            AddTrigger(style, GetTrigger_ValidationExpression_TextBox(toolTip));
            MergeTextBoxStyle(txt, style);
        }

        /// <summary>
        /// The max-length, type and value triggers get a null tooltip on this path.
        /// </summary>
        private static void SetupRequiredTextBoxValidation(TextBoxBase element)
        {

            if (element == null)
                return;
            Binding binding = new Binding("Text")
                {
                    RelativeSource = RelativeSource.Self,
                    Converter = new RequiredTextToException(),
                    Mode = BindingMode.OneWay
                };

            element.SetBinding(IsNullProperty, binding);
            SetTextBoxStyle2(element, null, null);
        }

        /// <summary>
        /// The tooltip is read from NoticeMaxLenError once, so setting that notice afterwards does
        /// not change the trigger.
        /// </summary>
        private static void SetupMaxLenTextBoxValidation(TextBoxBase element, int nMaxLen)
        {

            if (element == null)
                return;
            Binding binding = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new MaxLenTextToValid(nMaxLen),
                Mode = BindingMode.OneWay
            };

            element.SetBinding(IsMaxLenValidProperty, binding);
            SetTextBoxStyle2(element, GetNoticeMaxLenError(element), null);
        }

        /// <summary>
        /// The data object is shared with the converter, so later changes to its entities, state or
        /// old value apply the next time Text changes and the binding converts again.
        /// </summary>
        private static void SetupExistFieldTextBoxValidation<TEntity>(ExistFieldValidatorData<TEntity> data, TextBoxBase element) where TEntity : EntityBase2
        {

            if (element == null)
                return;
            var binding = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new ExistFieldTextToException<TEntity>(data),
                Mode = BindingMode.OneWay
            };

            element.SetBinding(IsExistFieldProperty, binding);
            AddTextBoxStyle(element, "Dữ liệu này đã được sử dụng!");
        }
        /// <summary>
        /// Uses the IsValidType flag, so the type trigger shows Field_Integer while the text is not
        /// a positive integer.
        /// </summary>
        private static void SetupNotNullIntegerTextBoxValidation(TextBoxBase element)
        {
            var binding = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new NotNullIntegerTextToException(),
                Mode = BindingMode.OneWay
            };

            element.SetBinding(IsValidTypeProperty, binding);
            SetTextBoxStyle(element, ValidationInfos.Field_Integer);
        }
        private static void SetupEmailTextBoxValidation(TextBoxBase element)
        {

            if (element == null)
                return;
            Binding binding = new Binding
                {
                    Path = new PropertyPath("Text"),
                    RelativeSource = RelativeSource.Self,
                    Converter = new EmailTextToException(),
                    Mode = BindingMode.OneWay,
                };

            element.SetBinding(IsEmailProperty, binding);
            AddTextBoxStyle(element, null);
        }
        /// <summary>
        /// Uses the IsValidType flag, so the type trigger shows Field_Decimal while the text is not
        /// a positive currency-style decimal.
        /// </summary>
        private static void SetupNotNullDecimalTextBoxValidation(TextBoxBase element)
        {
            var binding = new Binding
                {
                    Path = new PropertyPath("Text"),
                    RelativeSource = RelativeSource.Self,
                    Converter = new NotNullDecimalTextToException(),
                    Mode = BindingMode.OneWay
                };

            element.SetBinding(IsValidTypeProperty, binding);
            SetTextBoxStyle(element, ValidationInfos.Field_Decimal);
        }

        private static void SetupDecimalTextBoxValidation(TextBoxBase element)
        {
            var binding = new Binding
                {
                    Path = new PropertyPath("Text"),
                    RelativeSource = RelativeSource.Self,
                    Converter = new DecimalTextToException(),
                    Mode = BindingMode.OneWay
                };

            element.SetBinding(IsValidTypeProperty, binding);
            AddTextBoxStyle(element, ValidationInfos.Field_Decimal);
        }

        /// <summary>
        /// Two bindings share the same Text: IsValidType checks that it parses as a currency-style
        /// decimal and IsValidDecimalLen checks places and width. Only IsValidDecimalLen gets a
        /// trigger here.
        /// </summary>
        private static void SetupDecimalTextLenBoxValidation(TextBoxBase element, int? aMaxLen, int? aMaxLenAfterDecimalPoint)
        {
            var binding = new Binding
            {
                Path = new PropertyPath("Text"),
                RelativeSource = RelativeSource.Self,
                Converter = new DecimalTextToException(),
                Mode = BindingMode.OneWay
            };

            element.SetBinding(IsValidTypeProperty, binding);
            
            var binding2 = new Binding
            {
                Path = new PropertyPath("Text"),
                RelativeSource = RelativeSource.Self,
                Converter = new DecimalTextLenToException(aMaxLen, aMaxLenAfterDecimalPoint),
                Mode = BindingMode.OneWay
            };

            element.SetBinding(IsValidDecimalLenProperty, binding2);


            AddTextBoxStyle_DecimalLen(element, aMaxLen, aMaxLenAfterDecimalPoint);
        }

        private static void SetupIntegerTextBoxValidation(TextBoxBase element)
        {
            var binding = new Binding
                {
                    Path = new PropertyPath("Text"),
                    RelativeSource = RelativeSource.Self,
                    Converter = new IntegerTextToException(),
                    Mode = BindingMode.OneWay
                };

            element.SetBinding(IsValidTypeProperty, binding);
            AddTextBoxStyle(element, ValidationInfos.Field_Integer);
        }

        private static void SetupSmallIntegerTextBoxValidation(TextBoxBase element)
        {
            var binding = new Binding
                {
                    Path = new PropertyPath("Text"),
                    RelativeSource = RelativeSource.Self,
                    Converter = new SmallIntegerTextToException(),
                    Mode = BindingMode.OneWay
                };

            element.SetBinding(IsValidTypeProperty, binding);
            AddTextBoxStyle(element, ValidationInfos.Field_SmallInteger);
        }

        private static void SetupFloatTextBoxValidation(TextBoxBase element)
        {
            var binding = new Binding
                {
                    Path = new PropertyPath("Text"),
                    RelativeSource = RelativeSource.Self,
                    Converter = new FloatTextToException(),
                    Mode = BindingMode.OneWay
                };

            element.SetBinding(IsValidTypeProperty, binding);
            AddTextBoxStyle(element, ValidationInfos.Field_Float);
        }

        private static void SetupDoubleTextBoxValidation(TextBoxBase element)
        {
            var binding = new Binding
                {
                    Path = new PropertyPath("Text"),
                    RelativeSource = RelativeSource.Self,
                    Converter = new DoubleTextToException(),
                    Mode = BindingMode.OneWay
                };

            element.SetBinding(IsValidTypeProperty, binding);
            AddTextBoxStyle(element, ValidationInfos.Field_Double);
        }

        /// <summary>
        /// Tooltip lists the excluded values: Value_NotContain, then each value in quotes followed
        /// by a comma, with the final comma removed. Example with {"0", "N/A"}: Value_NotContain
        /// followed by  "0", "N/A".
        /// </summary>
        private static void SetupTextBoxNotIncludeValuesValidation(TextBoxBase element, string[] sValues, Condition conditionNotice)
        {
            var binding = new Binding
            {
                Path = new PropertyPath("Text"),
                RelativeSource = RelativeSource.Self,
                Converter = new TextToNotIncludeException(sValues),
                Mode = BindingMode.OneWay
            };

            element.SetBinding(IsValidValueProperty, binding);
            var b = new StringBuilder(ValidationInfos.Value_NotContain);
            foreach(var sValuesItem in sValues)
            {
                b.AppendFormat(" \"{0}\",", sValuesItem);
            }
            if(b.Length > 1)
                b.Remove(b.Length - 1, 1);
            SetTextBoxStyle2(element, b.ToString(), conditionNotice);
        }

        #endregion

        #region Required_DatePicker
        /// <summary>
        /// Binds SelectedDate through SelectedDateToValid into IsValidExpression and applies the
        /// date-picker triggers.
        /// </summary>
        private static void SetupSelectedDateValidation(DatePicker element, Func<DateTime?, Boolean> condition, Func<Object> tooltip)
        {
            if (element == null)
                return;
            Binding binding = new Binding
                {
                    Path = new PropertyPath("SelectedDate"),
                    RelativeSource = RelativeSource.Self,
                    Converter = new SelectedDateToValid(condition),
                    Mode = BindingMode.OneWay,
                };

            element.SetBinding(IsValidExpressionProperty, binding);
            SetDatePickerStyle(element);
        }

        /// <summary>
        /// Binds SelectedDate into IsNull, so a picker with no date is flagged as missing.
        /// </summary>
        private static void SetupRequiredDatePickerValidation(DatePicker element)
        {
            if (element == null)
                return;
            Binding binding = new Binding
                {
                    Path = new PropertyPath("SelectedDate"),
                    RelativeSource = RelativeSource.Self,
                    Converter = new RequiredSelectedDateToException(),
                    Mode = BindingMode.OneWay
                };

            element.SetBinding(IsNullProperty, binding);
            SetDatePickerStyle_Required(element);
            SetDatePickerStyle(element);
        }

        private static void SetDatePickerStyle_Required(DatePicker element)
        {
        }

        private static void SetDatePickerStyle(DatePicker element)
        {
            SetDatePickerStyle(element, null);
        }

        /// <summary>
        /// The required and expression triggers both set a green border and red foreground;
        /// SetDatePickerStyle(element) passes null as the expression tooltip.
        /// </summary>
        private static void SetDatePickerStyle(DatePicker element, Func<Object> toolTipValidExpression)
        {
            var style = new Style(element.GetType());
            AddTrigger(style, GetTrigger_ValidationRequired_DatePicker(ValidationInfos.RequiredField));
            AddTrigger(style, GetTrigger_ValidationExpression_DatePicker(toolTipValidExpression));
            MergeDatePickerStyle(element, style);
        }
        /// <summary>
        /// Only the old style's setters are kept; its triggers are not copied.
        /// </summary>
        private static void MergeDatePickerStyle(DatePicker datePicker, Style style)
        {
            if (datePicker.Style != null && datePicker.Style.Setters != null)
            {
                foreach (Setter st in datePicker.Style.Setters)
                {
                    style.Setters.Add(st);
                }
            }
            datePicker.Style = null;
            datePicker.Style = style;
        }
        private static Trigger GetTrigger_ValidationRequired_DatePicker(String toolTip)
        {
            var trigger = new Trigger { Property = IsNullProperty, Value = true };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Green)));
            trigger.Setters.Add(new Setter(Control.ForegroundProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }

        private static Trigger GetTrigger_ValidationExpression_DatePicker(Object toolTip)
        {
            var trigger = new Trigger { Property = IsValidExpressionProperty, Value = false };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Green)));
            trigger.Setters.Add(new Setter(Control.ForegroundProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }
        #endregion

        #region Required_CheckBox4State
        /// <summary>
        /// Binds CurrentState into IsNull, then recolours the control and replaces its style.
        /// </summary>
        private static void SetupRequiredCheckBox4StateValidation(CheckBox4State element)
        {
            if (element == null)
                return;
            Binding binding = new Binding
                {
                    Path = new PropertyPath("CurrentState"),
                    RelativeSource = RelativeSource.Self,
                    Converter = new RequiredCheckedStateToException(),
                    Mode = BindingMode.OneWay
                };

            element.SetBinding(IsNullProperty, binding);
            SetCheckBox4StateStyle_Required(element);
            SetCheckBox4StateStyle(element);
        }

        /// <summary>
        /// Sets a local red Foreground, which outranks any style setter.
        /// </summary>
        private static void SetCheckBox4StateStyle_Required(CheckBox4State element)
        {
            element.Foreground = new SolidColorBrush(Colors.Red);
        }

        /// <summary>
        /// Snapshots the current foreground, background and font values as setters so the new style
        /// reproduces them; the previous style is replaced outright, triggers included.
        /// </summary>
        private static void SetCheckBox4StateStyle(CheckBox4State element)
        {
            var style = new Style(element.GetType());
            style.Setters.Add(new Setter(Control.ForegroundProperty, element.Foreground));
            style.Setters.Add(new Setter(Control.BackgroundProperty, element.Background));
            style.Setters.Add(new Setter(Control.FontFamilyProperty, element.FontFamily));
            style.Setters.Add(new Setter(Control.FontSizeProperty, element.FontSize));
            style.Setters.Add(new Setter(Control.FontStretchProperty, element.FontStretch));
            style.Setters.Add(new Setter(Control.FontStyleProperty, element.FontStyle));
            style.Setters.Add(new Setter(Control.FontWeightProperty, element.FontWeight));
            AddTrigger(style, GetTrigger_ValidationRequired_CheckBox4State(ValidationInfos.RequiredField));
            element.Style = null;
            element.Style = style;
        }

        private static Trigger GetTrigger_ValidationRequired_CheckBox4State(String toolTip)
        {
            var trigger = new Trigger { Property = IsNullProperty, Value = true };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Green)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }
        #endregion

        #region Required_CheckBox
        /// <summary>
        /// Binds IsChecked into IsNull, so an indeterminate check box counts as missing, then
        /// recolours it and replaces its style.
        /// </summary>
        private static void SetupRequiredCheckBoxValidation(System.Windows.Controls.CheckBox element)
        {
            if (element == null)
                return;
            Binding binding = new Binding("IsChecked")
                {
                    RelativeSource = RelativeSource.Self,
                    Converter = new RequiredCheckedToException(),
                    Mode = BindingMode.OneWay
                };

            element.SetBinding(IsNullProperty, binding);
            SetCheckBoxStyle_Required(element);
            SetCheckBoxStyle(element);
        }

        private static void SetCheckBoxStyle_Required(System.Windows.Controls.CheckBox element)
        {
            element.Foreground = new SolidColorBrush(Colors.Red);
        }

        /// <summary>
        /// Same snapshot-and-replace as the CheckBox4State style, with a green border and tooltip
        /// while IsNull is true.
        /// </summary>
        private static void SetCheckBoxStyle(System.Windows.Controls.CheckBox element)
        {
            var style = new Style(element.GetType());
            style.Setters.Add(new Setter(Control.ForegroundProperty, element.Foreground));
            style.Setters.Add(new Setter(Control.BackgroundProperty, element.Background));
            style.Setters.Add(new Setter(Control.FontFamilyProperty, element.FontFamily));
            style.Setters.Add(new Setter(Control.FontSizeProperty, element.FontSize));
            style.Setters.Add(new Setter(Control.FontStretchProperty, element.FontStretch));
            style.Setters.Add(new Setter(Control.FontStyleProperty, element.FontStyle));
            style.Setters.Add(new Setter(Control.FontWeightProperty, element.FontWeight));
            AddTrigger(style, GetTrigger_ValidationRequired_CheckBox(ValidationInfos.RequiredField));
            element.Style = null;
            element.Style = style;
        }

        private static Trigger GetTrigger_ValidationRequired_CheckBox(String toolTip)
        {
            var trigger = new Trigger { Property = IsNullProperty, Value = true };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Green)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }
        #endregion

        #region Required_Combobox
        /// <summary>
        /// Binds SelectedItem into IsNull, so no selection counts as missing.
        /// </summary>
        private static void SetupRequiredComboBoxValidation(ComboBox cbo)
        {
            if (cbo == null)
                return;
            Binding binding = new Binding("SelectedItem")
                {
                    RelativeSource = RelativeSource.Self,
                    Converter = new RequiredSelectedItemToException(),
                    Mode = BindingMode.OneWay
                };

            cbo.SetBinding(IsNullProperty, binding);
            SetComboBoxStyle_Required(cbo);
            SetComboBoxStyle(cbo);
        }

        private static void SetComboBoxStyle_Required(ComboBox cbo)
        {
        }

        private static void SetComboBoxStyle(ComboBox cbo)
        {
            var style = new Style(cbo.GetType());
            AddTrigger(style, GetTrigger_ValidationRequired_ComboBox(ValidationInfos.RequiredField));
            MergeComboBoxStyle(cbo, style);
        }

        /// <summary>
        /// Creates an empty style first when none exists, then copies only its setters; earlier
        /// triggers are not carried over.
        /// </summary>
        private static void MergeComboBoxStyle(ComboBox cbo, Style style)
        {
            if (cbo.Style == null)
                cbo.Style = new Style();
            foreach (Setter st in cbo.Style.Setters)
            {
                style.Setters.Add(st);
            }
            cbo.Style = null;
            cbo.Style = style;
        }

        private static Trigger GetTrigger_ValidationRequired_ComboBox(String toolTip)
        {
            var trigger = new Trigger { Property = IsNullProperty, Value = true };
            trigger.Setters.Add(new Setter(Control.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, toolTip));
            return trigger;
        }
        #endregion

    }
}
