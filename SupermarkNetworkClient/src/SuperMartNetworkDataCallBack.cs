/*
 * Services keeps one static WCF channel factory and proxy for the server contract, both built
 * lazily on first use. Any failure clears both so that the next Proxy read builds them again.
 * RunBackground runs work on a background thread. RuntoServer runs a server call only when it is
 * already on a background thread; otherwise it marks the client offline and shows a message box.
 * Changing NetworkStatus switches which of two WPF status panels is visible.
 */
using System;
using SuperMarkNetworkShared;
using System.ServiceModel;

namespace SupermarkNetworkClient
{
    /// <summary>
    /// Reentrant lets a callback arrive while an outgoing call is still in progress, and
    /// UseSynchronizationContext=false runs callbacks on WCF threads instead of posting them to the
    /// UI thread.
    /// </summary>
    [CallbackBehavior (ConcurrencyMode =ConcurrencyMode.Reentrant, UseSynchronizationContext=false)]
    public class SuperMartNetworkDataCallBack : ISuperMartNetworkDataCallBack
    {
        public SuperMartNetworkDataCallBack()
        {          
        }
        #region ISuperMartNetworkDataCallBack Members

        public void MyCallbackFunction(string callbackValue)
        {
        }
        #endregion
    }
    public class Services
    {
        #region Fields
        static ISuperMartNetworkDataCallBack CallBack;
        /// <summary>
        /// A null value in either field means "rebuild on the next access"; the failure handlers
        /// below depend on this.
        /// </summary>
        static ChannelFactory<ISuperMartNetworkData> _Factory;
        static ISuperMartNetworkData _Proxy;
        #endregion

        #region Properties
        static ChannelFactory<ISuperMartNetworkData> Factory
        {
            get
            {
                if (_Factory == null)
                {
                    BasicHttpBinding binding = new BasicHttpBinding ();
                    // Math.Pow returns a double, so it is cast: 2^20 is 1,048,576 bytes, and
                    // replies larger than that fail.
                    binding.MaxReceivedMessageSize = (Int64)Math.Pow(2,20); //1Mb
                    // The endpoint URL is read from config only when the factory is built, so a
                    // config change takes effect only after a failure resets _Factory.
                    _Factory = new ChannelFactory<ISuperMartNetworkData>(
                        binding,
                        new EndpointAddress(string.Format(
                        "http://{0}:{1}/SuperMart", 
                        SuperMartConfig.Config.Instance.ServerAddress,
                        SuperMartConfig.Config.Instance.ServerPort)));
                }
                return _Factory;
            }
        }
        public static ISuperMartNetworkData Proxy
        {
            get
            {
                if (_Proxy == null)
                {
                    try
                    {
                        // If CreateChannel throws, the client is marked offline and this getter
                        // returns null, so callers must handle a null proxy.
                        _Proxy = Factory.CreateChannel();
                    }
                    catch (Exception ex)
                    {
                        _Factory = null;
                        _Proxy = null;
                        NetworkStatus = false;
                        Console.WriteLine(ex.Message);
                    }
                }
                return _Proxy;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Starts the pull of data from the server (GetDataCategoryEngine), which then runs every
        /// Time2GetDataFromServer seconds unless the config turns the engine off.
        /// </summary>
        public static void Start()
        {
            GetDataCategoryEngine.StartEngine();
        }
        /// <summary>
        /// IsBackground keeps the thread from holding the process open, and it also lets
        /// RuntoServer calls made inside action pass their thread check.
        /// </summary>
        public static void RunBackground(Action action)
        {
            try
            {
                 (new System.Threading.Thread(() =>
                 {
                     try
                     {
                         action();
                     }
                     catch (Exception threadEx)
                     {
                         NetworkStatus = false;
                         _Factory = null;
                         _Proxy = null;
                         Console.WriteLine(threadEx.Message);
                     }
                 }) { IsBackground = true }).Start();
            }
            catch (Exception ex)
            {
                // This outer catch covers a failure to create or start the thread; exceptions
                // thrown by action are caught by the inner handler.
                NetworkStatus = false;
                _Factory = null;
                _Proxy = null;
                Console.WriteLine(ex.Message);
            }
        }
        public static bool RuntoServer(Func<bool> action)
        {
            // A call from a foreground thread, such as the UI thread, is refused without reaching
            // the server.
            if (System.Threading.Thread.CurrentThread.IsBackground)
            {
                try
                {
                    return action.Invoke();
                }
                catch (Exception)
                {
                    // This overload clears the cached channel but leaves NetworkStatus unchanged,
                    // and it reports failure only through the false result.
                    _Factory = null;
                    _Proxy = null;
                    return false;
                }
            }
            else
            {
                NetworkStatus = false;
                System.Windows.MessageBox.Show("Không truyền được lệnh về Server");
                return false;
            }
        }
        public static TEntity[] RuntoServer<TEntity>(Func<TEntity[]> action) where TEntity : class
        {
            if (System.Threading.Thread.CurrentThread.IsBackground)
            {
                try
                {
                    return action.Invoke();
                }
                catch (Exception)
                {
                    _Factory = null;
                    _Proxy = null;
                    // An empty array, not null, is returned on every failure path, so callers can
                    // iterate the result directly.
                    return new TEntity[0];
                }
            }
            else
            {
                NetworkStatus = false;
                System.Windows.MessageBox.Show("Không truyền được lệnh về Server");
                return new TEntity[0];
            }
        }
        /// <summary>
        /// For a Func&lt;WelviNix.Log4SyncClient[]&gt;, C# picks this non-generic overload over the
        /// generic one with TEntity inferred, because the non-generic one wins the tie.
        /// </summary>
        public static WelviNix.Log4SyncClient[] RuntoServer(Func<WelviNix.Log4SyncClient[]> action)
        {
            if (System.Threading.Thread.CurrentThread.IsBackground)
            {
                try
                {
                    return action.Invoke();
                }
                catch (Exception)
                {
                    _Factory = null;
                    _Proxy = null;
                    return new WelviNix.Log4SyncClient[0];
                }
            }
            else
            {
                NetworkStatus = false;
                System.Windows.MessageBox.Show("Không truyền được lệnh về Server");
                return new WelviNix.Log4SyncClient[0];
            }
        }
        #endregion

        #region Performance
        /// <summary>
        /// Both panels must be assigned together, because the setter null-checks only the online
        /// panel before it also uses the offline one.
        /// </summary>
        public static System.Windows.Controls.Panel Panel_NetworkStatus_Online;
        public static System.Windows.Controls.Panel Panel_NetworkStatus_Offline;
        static bool _NetworkStatus;
        public static bool NetworkStatus 
        {
            get { return _NetworkStatus; }
            set 
            {
                var oldStatus = _NetworkStatus;
                _NetworkStatus = value;
                // UI work runs only on a real change. For example, going from false to true shows
                // Online and collapses Offline. Dispatcher.Invoke at Send priority blocks the
                // calling thread until the panels are updated.
                if (oldStatus != value)
                {
                    if (Panel_NetworkStatus_Online != null)
                        Panel_NetworkStatus_Online.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
                        {
                            Panel_NetworkStatus_Online.Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                            Panel_NetworkStatus_Offline.Visibility = value ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                        }));
                }
            }
        }
        #endregion
    }
}
