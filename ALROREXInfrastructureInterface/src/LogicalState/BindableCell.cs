using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Diagnostics;
using System.Reflection;
using System.Linq.Expressions;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Interface.LogicalState
{
    public class BindableCell : Cell
    {
        private bool _PermanentlyOff;
        public bool PermanentlyOff
        {
            

            get { return _PermanentlyOff; }
            set 
            {
                
                if (_PermanentlyOff != value)
                {
                    _PermanentlyOff = value;

                    
                    if (value)
                    {
                        if (IsActive)
                            Deactive();
                        
                    }
                    else
                        ReEvaluate(new CellPath(this, "PermantlyOff set to false"));
                }
            }
        }

        public void TurnOffPermanently()
        {
            if (!_PermanentlyOff)
            {
                _PermanentlyOff = true;
                Deactive();
            }
        }

        //hashCHBbyFunc speed up lookup hash key
        Dictionary<Func<ICell, CellPath, bool>, CellHandlerBlockSlim> hashCHBbyFunc = new Dictionary<Func<ICell, CellPath, bool>, CellHandlerBlockSlim>();
        Dictionary<ICell, CellHandlerBlockSlim> hashOnStateChangedCHBByCell = new Dictionary<ICell, CellHandlerBlockSlim>();
        //hashCanActiveCHBByCell is used for mark the cell has been added for RequireCells and prevent any FUTURE removal of cancelactive CHB
        Dictionary<ICell, CellHandlerBlockSlim> hashCanActiveCHBByCell = new Dictionary<ICell, CellHandlerBlockSlim>();

        //Strong referenced, always remember to remove
        Dictionary<INotifyPropertyChanged, HashSet<string>> hashPropertiesByObject = new Dictionary<INotifyPropertyChanged, HashSet<string>>();

        public BindableCell(object Owner)
            : base(Owner, true)
        {
            ReEnterEnabled = true;

        }

        /// <summary>
        /// So, if you have a com element
        /// your com can automatically to notify cell to re-eva if change any property in this list
        /// each call of this rountinue will append the com and its properties to the list
        /// each call of this rountine can also on Enum or List
        /// add com for ListBuckupVehicle and permissibleFlow for example
        /// also note that if you call this rountine twice on a same target, 
        /// System will re-eva twice also when the target changing its property names
        /// </summary>
        public BindableCell AddNotifiableProperties(INotifyPropertyChanged obj, params string[] PropertyNames)
        {
            HashSet<string> HelpHashToAddProperties;
            Debug.Assert(PropertyNames != null && PropertyNames.Length > 0);
            // see if we've already got a HashSet for this component
            if (!hashPropertiesByObject.TryGetValue(obj, out HelpHashToAddProperties))
            {
                // if not, add one
                HelpHashToAddProperties = new HashSet<string>(PropertyNames);
                hashPropertiesByObject.Add(obj, HelpHashToAddProperties);
            }
            else
            {
                // add new property names to the HashSet
                HelpHashToAddProperties.UnionWith(PropertyNames);

            }


            var type = obj.GetType();

            //raise debug Info
            foreach (var sName in PropertyNames)
            {
                Debug.Assert(type.GetProperty(sName, 
                    BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy) != null,
                    string.Format("Property {0} not found in object type {1}", sName, type.Name));
            }



            WeakHandler<PropertyChangedEventHandler, object, PropertyChangedEventArgs> weakhandler;

            weakhandler = new WeakHandler<PropertyChangedEventHandler, object, PropertyChangedEventArgs>(this, OnTriggerByNotifiableProperty,
                                                             (h) => { obj.PropertyChanged -= h; });
            
            obj.PropertyChanged += weakhandler.Handler;
            return this;
        }

        public BindableCell AddNotifiableProperties<TBoundObject>(TBoundObject obj,
            params Expression<Func<TBoundObject, object>>[] PropertySelections) where TBoundObject : INotifyPropertyChanged
        {
            string[] PropertyNames = PropertySelections.Select(exp => exp.GetPropertyNameU()).ToArray();
            return AddNotifiableProperties(obj, PropertyNames);
        }

        /// <summary>
        /// register
        /// </summary>
        public BindableCell AddDependencyProperties(DependencyObject obj, params DependencyProperty[] DependencyProperties)
        {
            Type type = obj.GetType();

            foreach (DependencyProperty dp in DependencyProperties){
                DependencyPropertyDescriptor dpd = DependencyPropertyDescriptor.FromProperty(dp, type);
                Debug.Assert(dp.ReadOnly == dpd.IsReadOnly,
                string.Format("Dependency Property {0} has not been registered in object type {1}. Expected type should be or a derived class of {2}",
                dp.Name, type.Name, dp.OwnerType.Name));
                RegisterDependencyProperty(obj,dpd);
            }

            return this;
        }

        public BindableCell AddDependencyProperties(DependencyObject obj, params string[] PropertyNames)
        {
            Type type = obj.GetType();

            foreach (string sName in PropertyNames)
            {

                DependencyPropertyDescriptor dpd = DependencyPropertyDescriptor.FromName(sName, type, type);
                Debug.Assert(dpd != null, String.Format("Dependency Property {0} not found in object type {1}", sName, type.Name));
                RegisterDependencyProperty(obj,dpd);
            }


            return this;
        }

        public BindableCell AddDependencyProperties<TBoundObject>(TBoundObject obj, 
            params Expression<Func<TBoundObject, object>>[] PropertySelections) where TBoundObject : DependencyObject
        {
            string[] PropertyNames = PropertySelections.Select(exp => exp.GetPropertyNameU()).ToArray();
            return AddDependencyProperties(obj,PropertyNames);
        }

        public BindableCell AddRoutedEvents(UIElement obj, params RoutedEvent[] Events)
        {
            RoutedEventHandler weakhandler;
            foreach (RoutedEvent e in Events)
            {
                RoutedEvent routedEvent = e;
                Action<RoutedEventHandler> actionRemove = h => obj.RemoveHandler(routedEvent, h);

                weakhandler = CreateWeakRoutedEventHandler(actionRemove);

                obj.AddHandler(e, weakhandler);

            }


            return this;
        }

        public BindableCell AddRoutedEvents(UIElement obj, params string[] EventNames)
        {
            Type type = obj.GetType();
            foreach (string EventName in EventNames)
            {
                var Ev = type.GetEvent(EventName);
                Debug.Assert(Ev != null, string.Format("RoutedEventHandler {0} not found in object type {1}", EventName, type.Name));
                Debug.Assert(Ev.EventHandlerType == typeof(RoutedEventHandler),
                    String.Format("Found an event name {0} in object type {1}, but it type is {2}. Expected RoutedEventHandler. Please use CreateWeakHandler instead for complex case", EventName, type.Name, Ev.EventHandlerType.Name));

                Action<RoutedEventHandler> actionRemove = h => Ev.RemoveEventHandler(obj, h);

                RoutedEventHandler weakhandler = CreateWeakRoutedEventHandler(actionRemove);

                Ev.AddEventHandler(obj, weakhandler);

            }


            return this;
        }

        /// <summary>
        /// Register an event eventhandler
        /// </summary>
        public BindableCell AddEvents(object obj, params string[] EventNames)
        {
            Type type = obj.GetType();
            foreach (string EventName in EventNames)
            {
                var Ev = type.GetEvent(EventName);
                Debug.Assert(Ev != null, string.Format("EventHandler {0} not found in object type {1}", EventName, type.Name));
                Debug.Assert(Ev.EventHandlerType == typeof(EventHandler),
                    String.Format("Found an event name {0} in object type {1}, but it type is {2}. Expected EventHandler. Please use CreateWeakHandler instead for complex case", EventName, type.Name, Ev.EventHandlerType.Name));

                Action<EventHandler> actionRemove = h => Ev.RemoveEventHandler(obj, h);

                EventHandler weakhandler = CreateWeakEventHandler(actionRemove);

                Ev.AddEventHandler(obj, weakhandler);

            }


            return this;
        }

        public BindableCell AddEvents<TEventArgs>(object obj, params string[] EventNames) where TEventArgs : EventArgs
        {
            Type type = obj.GetType();
            foreach (string EventName in EventNames)
            {
                var Ev = type.GetEvent(EventName);
                Debug.Assert(Ev != null, string.Format("EventHandler<{0}> {1} not found in object type {2}", typeof(TEventArgs).Name, EventName, type.Name));
                Debug.Assert(Ev.EventHandlerType == typeof(EventHandler<TEventArgs>),
                    String.Format("Found an event name {0} in object type {1}, but it type is {2}. Expected EventHandler<{3}>. Please use CreateWeakHandler instead for complex case", EventName, type.Name, Ev.EventHandlerType.Name, typeof(TEventArgs).Name));

                Action<EventHandler<TEventArgs>> actionRemove = h => Ev.RemoveEventHandler(obj, h);

                EventHandler<TEventArgs> weakhandler = CreateWeakEventHandler<TEventArgs>(actionRemove);

                Ev.AddEventHandler(obj, weakhandler);

            }


            return this;
        }

        public BindableCell AddCells(params ICell[] cells)
        {
            foreach (var cell in cells)
            {
                if (!hashOnStateChangedCHBByCell.ContainsKey(cell))
                {
                    Func<ICell, CellPath, PostStateChanged> OnStateChanged = OnTriggerByCell;
                    WeakFuncHandler<ICell, CellPath, PostStateChanged> WFH;
                    WFH = new WeakFuncHandler<ICell, CellPath, PostStateChanged>(this, OnStateChanged,
                        (h) =>
                        {
                            CellHandlerBlockSlim CHB = hashOnStateChangedCHBByCell[cell];
                            cell.RemoveHandler(CHB);
                            hashOnStateChangedCHBByCell.Remove(cell);
                        });

                    CellHandlerBlockSlim ChbCascadeReEva = new CellHandlerBlockSlim(this,
                                    null,
                                    WFH,
                                    null,
                                    null,
                                    true, null)
                            { Name = "Bindable.UpdateCascade CHB" };


                    if (hashOnStateChangedCHBByCell.ContainsKey(cell))
                        throw new System.ArgumentException("AddCells failed. Cell was already added");


                    hashOnStateChangedCHBByCell.Add(cell, ChbCascadeReEva);
                    cell.AddHandler(ChbCascadeReEva);
                }
                else
                    Debug.Fail(string.Format("BindableCell.AddCells failed. Cell {0} is already added", cell));
            }

            return this;
        }

        public void RemoveCells(params ICell[] cells)
        {
            foreach (var cell in cells)
            {
                //quick try to get chbr
                CellHandlerBlockSlim chb;
                if (hashOnStateChangedCHBByCell.TryGetValue(cell, out chb))
                {
                    cell.RemoveHandler(chb);
                    hashOnStateChangedCHBByCell.Remove(cell);
                }
                else
                    throw new ArgumentException(String.Format("BindableCell.RemoveCells failed. Cell {0} has not been added OR has been removed already", cell));

                if (hashCanActiveCHBByCell.TryGetValue(cell, out chb))
                {
                    cell.RemoveHandler(chb);
                    hashCanActiveCHBByCell.Remove(cell);
                }
            }
        }

        public void AddCanActive(Func<ICell, CellPath, bool> funcCanActive)
        {

            if (hashCHBbyFunc.ContainsKey(funcCanActive))
                throw new System.ArgumentException("AddCanActive failed. Condition was already added");


            Func<ICell, bool, CellPath, bool> CanActive = (c, s, p) => funcCanActive(c, p);


            CellHandlerBlockSlim chb = new CellHandlerBlockSlim(this,
                                   CanActive,
                                   null,
                                   null,
                                   null,
                                   false,
                                   true)
              { Name = "Bindable.CanActive" };

            hashCHBbyFunc.Add(funcCanActive, chb);
            AddHandler(chb);
        }

        public void RemoveCanActive(Func<ICell, CellPath, bool> funcCanActive)
        {
            CellHandlerBlockSlim chb;
            if (!hashCHBbyFunc.TryGetValue(funcCanActive, out chb))
                throw new System.ArgumentException("AddCanActive failed. Condition has NOT been added");

            hashCHBbyFunc.Remove(funcCanActive);
            RemoveHandler(chb);
        }

        public void AddOnStateChanged(Func<ICell, CellPath, PostStateChanged> funcOnStateChanged)
        {
            if (_Handlers.Any(h=>h.Data.OnStateChanged == funcOnStateChanged))
                throw new System.ArgumentException("AddOnStateChanged failed. Condition was already added");

            CellHandlerBlockSlim chb = new CellHandlerBlockSlim(this, null, funcOnStateChanged, null, null, false)
            { Name = "Bindable.OnStateChanged" };
            AddHandler(chb);
        }

        public void RemoveOnStateChanged(Func<ICell, CellPath, PostStateChanged> funcOnStateChanged)
        {
            var holder = _Handlers.FirstOrDefault(h => { var ch = h.Data; return h != null && h.Data.OnStateChanged == funcOnStateChanged; });
            var handler = holder != null ? holder.Data : null;
                
            if (handler==null)
                throw new System.ArgumentException("RemoveOnStateChanged failed. Condition has NOT been added");

            RemoveHandler(handler);
        }


        public void RequireCells(params ICell[] cells)
        {
            foreach (var cell in cells)
            {
                ICell requiredCell = cell;
                Func<ICell, bool, CellPath, bool> CanActive = (c, s, p) => requiredCell.IsActive;
                CellHandlerBlockSlim chb = new CellHandlerBlockSlim(this,
                                   CanActive,
                                   null,
                                   null,
                                   null,
                                   false,
                                   true)
                { Name = "Bindable.CanActive" };

                if (hashCanActiveCHBByCell.ContainsKey(cell))
                    throw new System.ArgumentException("RequireCells failed. Cell was already added");

                hashCanActiveCHBByCell.Add(cell, chb);
                AddHandler(chb);
            }


            AddCells(cells);
        }

        public void ReEvaluate()
        {
            ReEvaluate(new CellPath(this, "ReEvaluate manually"));
        }

        public void ReEvaluate(CellPath path)
        {
            if (!_PermanentlyOff)
            {
                bool CanEnter = CanEnterState(true, path);

                EnterIfNotInState(CanEnter, path);
            }
        }

        #region CreateWeakHandler
        public TEventHandler CreateWeakHandler<TEventHandler, TEventArgs>(TEventHandler handler, Action<TEventHandler> actionRemoveHandler)
            where TEventHandler : class
            where TEventArgs : EventArgs
        {
            return new WeakHandler<TEventHandler, object, TEventArgs>(this, handler, actionRemoveHandler);

        }

        public EventHandler CreateWeakEventHandler(Action<EventHandler> actionRemoveHandler)
        {
            return new WeakHandler<EventHandler, object, EventArgs>(this, OnTrigger_EventHandler, actionRemoveHandler);

        }

        public EventHandler<TEventArgs> CreateWeakEventHandler<TEventArgs>(Action<EventHandler<TEventArgs>> actionRemoveHandler)
            where TEventArgs : EventArgs
        {
            return new WeakHandler<EventHandler<TEventArgs>, object, TEventArgs>(this, OnTrigger_EventHandler, actionRemoveHandler);

        }

        public RoutedEventHandler CreateWeakRoutedEventHandler(Action<RoutedEventHandler> actionRemoveHandler)
        {

            return new WeakHandler<RoutedEventHandler, object, RoutedEventArgs>(this, OnTrigger_EventHandler, actionRemoveHandler);

        }


        #endregion

        #region Internal dependency property values
        void RegisterDependencyProperty(DependencyObject obj, DependencyPropertyDescriptor dpd)
        {
            WeakReference<BindableCell> wthis = new WeakReference<BindableCell>(this);
            string sName = dpd.Name;
            Type type = obj.GetType();

            Debug.Assert(dpd.SupportsChangeEvents,  string.Format("Property {0} in type {1} does not support ChangeEvent", sName, type.Name));

            var wh = new WeakHandler<EventHandler, object, EventArgs>(this, 
                (sender, e) => wthis.Target.OnTriggerByDependencyProperty(obj, sName, type),
                h => dpd.RemoveValueChanged(obj, h));

            dpd.AddValueChanged(obj, wh.Handler);
        }
        #endregion

        private PostStateChanged OnTriggerByCell(ICell cell, CellPath path)
        {

#if DEBUG
            using (path.RecordPath(this, "Bindable.CascadeUpdate"))
            {
#endif
                ReEvaluate(path);

#if DEBUG
            }
#endif
            return null;
        }


        private void OnTriggerByNotifiableProperty(object sender, PropertyChangedEventArgs e)
        {
            if (hashPropertiesByObject[(INotifyPropertyChanged)sender].Contains(e.PropertyName))
                ReEvaluate(new CellPath(this, string.Format("ReEvaluate on Trigger by NotifiableProperty {0}.{1}. Object={2}",
                    sender.GetType().Name, e.PropertyName, sender)));

        }

        private void OnTriggerByDependencyProperty(object obj, string sName, Type type)
        {
            ReEvaluate(new CellPath(this, String.Format("ReEvaluate on Trigger by DependencyProperty {0} object type {1}. Object={2}",
                sName, type.Name, obj)));
        }

        private void OnTrigger_EventHandler(object sender, EventArgs e)
        {
            ReEvaluate(new CellPath(this, "ReEvaluate on generic Trigger"));
        }



    }
}
