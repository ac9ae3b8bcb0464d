using WelviNix;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VMUserControls;
using Viewer;
using DBMLHelper;
using CloneHelper;
using System.Windows.Threading;
using ThreadHelper;

namespace SuperMartManager.ForeigenExchange
{
    /// <summary>
    /// Interaction logic for GetVND4IODetail.xaml
    /// </summary>
    public partial class GetVND4IODetail : VMUserControl, IView
    {
        private GetVND4IODetailData data;
        private Boolean isLoad;

        public GetVND4IODetail(IODetail iodetail)
        {
            data = new GetVND4IODetailData();
            isLoad = false;

            InitializeComponent();

            if (iodetail != null)
            {
                this.Loaded -= GetVND4IODetail_Loaded;
                this.Loaded += GetVND4IODetail_Loaded;

                // A line that already has a foreign value is hooked before the rate is pre-filled,
                // so a loaded rate that differs from the line's own recomputes Price as the rate
                // shown times the value; a line without one keeps its Price until a value is typed.
                if (iodetail.Price_ForeignCurrencyValue.HasValue)
                    data.Current_IODetail = iodetail;

                // The currency is set first because the rate lookup below filters on it.
                iodetail.Price_ForeignCurrencyCode = "USD";

                //load default Price_ForeignCurrencyRate#######################################
                using (WelviNixDataContext db = new WelviNixDataContext(DataConfigurations.SQLServerAddress))
                {
                    // The highest IODetailId for this currency is taken as the latest rate; with
                    // no match the line's rate is left unchanged.
                    IODetailInfo iodetailInfo =
                    (from c in db.IODetailInfos
                     where c.Price_ForeignCurrencyCode == iodetail.Price_ForeignCurrencyCode
                     orderby c.IODetailId descending
                     select c).Take(1).FirstOrDefault();

                    if (iodetailInfo != null)
                        iodetail.Price_ForeignCurrencyRate = iodetailInfo.Price_ForeignCurrencyRate;
                }

                data.Current_IODetail = iodetail;
                Root.DataContext = data;
            }
        }


        private void GetVND4IODetail_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once; this guard keeps the handlers from being added
            // twice.
            if (isLoad)
                return;
            isLoad = true;

            SetupEvent();

            // Focus is queued on the dispatcher so it runs after the control finishes loading.
            this.RunAfterUIAction(() =>
            {
                TextBox_Price_ForeignCurrencyValue.Focus();
            }, DispatcherPriority.Send);
        }

        private void SetupEvent()
        {
            Grid_Detail.KeyDown += (s, e) =>
                {
                    if (e.Key == Key.Return)
                        Close();
                };


            Button_OK.Click += (s, e) =>
                {
                    Close();
                };
        }

        private void Close()
        {
            data.Dispose();
            ViewManager.ClosePopup(this);
        }
    }
}
