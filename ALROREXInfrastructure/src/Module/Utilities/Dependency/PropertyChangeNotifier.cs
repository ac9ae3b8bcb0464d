using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Module.Utilities.Dependency
{
    #region PropertyChangeNotifier

    /// <summary>
    /// This class allows delegate to be drafted to DependencyProperty's 
    /// OnChanged event.
    /// </summary>
    public sealed class PropertyChangeNotifier : DependencyObject, IDisposable
    {
        /// <summary>
        /// Held weakly so this field alone never keeps the watched element alive; PropertySource
        /// reports null once the element is collected.
        /// </summary>
        private WeakReference _propertySource;

        #region Constructor(s)

        public PropertyChangeNotifier(
                              DependencyObject propertySource,
                              string path,
                              EventHandler PropertyChanged )
                      : this( propertySource, new PropertyPath( path ),
                              PropertyChanged )
        {
        }

        public PropertyChangeNotifier(
                              DependencyObject propertySource,
                              DependencyProperty property,
                              EventHandler PropertyChanged )
                      : this( propertySource, new PropertyPath( property ),
                              PropertyChanged )
        {
        }

        /// <summary>
        /// All constructors end here. A null source or path throws ArgumentNullException; a null
        /// handler is allowed, and then only ValueChanged subscribers are told of changes.
        /// </summary>
        public PropertyChangeNotifier(
                              DependencyObject propertySource,
                              PropertyPath property,
                              EventHandler PropertyChanged )
        {
            if( null == propertySource )
                throw new ArgumentNullException( "propertySource" );
            if( null == property )
                throw new ArgumentNullException( "property" );

            _propertySource = new WeakReference( propertySource );
            // Assigned before the binding is set, because attaching the binding can already push a
            // non-null value and run OnPropertyChanged inside this constructor.
            _PropertyChanged = PropertyChanged;

            // Bind to the source property.
            Binding binding = new Binding();
            binding.Path = property;
            // OneWay: changes flow from the source into Value only; setting Value never writes
            // back to the source.
            binding.Mode = BindingMode.OneWay;
            binding.Source = propertySource;
            BindingOperations.SetBinding( this, ValueProperty, binding );
        }

        #endregion // Constructor(s)

        #region Public Interface

        #region PropertySource

        /// <summary>
        /// Returns a reference to the specified property source provided at 
        /// construction.  Returns null if it's garbage collected.
        /// </summary>
        public DependencyObject PropertySource
        {
            get
            {
                // Any failure while reading the weak reference becomes null, so callers need only
                // a null check.
                try
                {
                    return (_propertySource.IsAlive) 
                        ? _propertySource.Target as DependencyObject : null;
                }
                catch
                {
                    // Just in case...
                    return null;
                }
            }
        }
        #endregion // PropertySource


        #region PropertyChanged [event]

        /// <summary>
        /// Raised when the value of the monitored property changes.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add { _ValueChanged += value; }
            remove { _ValueChanged -= value; }
        }

        #endregion // PropertyChanged [event]

        #endregion // Public Interface

        #region Event Invocation, Value Changed Event

        /// <summary>
        /// Runs on every change of Value, including the first value the binding supplies. The
        /// constructor's handler gets the source element as sender and is skipped once that element
        /// is gone; ValueChanged subscribers get the notifier itself either way.
        /// </summary>
        private static void OnPropertyChanged (
                            DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            PropertyChangeNotifier notifier= (PropertyChangeNotifier)d;
            if( notifier._PropertyChanged != null
              && notifier.PropertySource != null )
                // Wrap the property source in a weak reference to prevent
                // the target of this event from being rooted to the given
                // delegate that could potentially lead to a memory leak.
                notifier._PropertyChanged(
                            notifier.PropertySource, EventArgs.Empty );

            if( null != notifier._ValueChanged )
                notifier._ValueChanged( notifier, EventArgs.Empty );
        }

        internal EventHandler _PropertyChanged;

        private EventHandler _ValueChanged;

        #endregion // Event Invocation, Value Changed Event

        #region Value [DependencyProperty]

        /// <summary>
        /// Default is null, so no callback fires when the watched value starts out null.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(
                    "Value",
                    typeof( object ),
                    typeof( PropertyChangeNotifier ), 
                    new FrameworkPropertyMetadata(
                            default(object),
                            new PropertyChangedCallback( OnPropertyChanged ) ) );

        /// <summary>
        /// Returns/sets the value of the property
        /// </summary>
        [Bindable( true ), Category( "Behavior" ),
         Description( "Returns/sets the value of the property" )]
        public object Value
        {
            get { return GetValue( ValueProperty ); }
            set { SetValue( ValueProperty, value ); }
        }

        #endregion // Value [DependencyProperty]

        #region IDisposable Members

   

        /// <summary>
        /// Diposes the current instance
        /// </summary>
        public void Dispose()
        {
            ALROREX.Infrastructure.Interface.DSubActionNoParam helper = null;
            // A DependencyObject may only be touched from its owning thread, so on any other
            // thread the clear is handed to the object's own dispatcher.
            if (!CheckAccess())
            {
                if (helper == null)
                    helper = () => BindingOperations.ClearBinding(this, ValueProperty);
                
               Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, helper);
                System.Diagnostics.Debug.WriteLine("ClearBinding in BackGroud Thread!");
            }
            else
                BindingOperations.ClearBinding(this, ValueProperty);
        }

        #endregion
    }

    #endregion // PropertyChangeNotifier
}
