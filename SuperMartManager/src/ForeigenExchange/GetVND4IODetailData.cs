/*
 * Keeps an IODetail's Price equal to its foreign rate times its foreign value while that detail is
 * held, recomputing on each change to either property. The Current_IODetail setter moves the
 * PropertyChanged hook from the old detail to the new one, and Dispose removes it, so a released
 * detail is no longer recomputed.
 */
using WelviNix;
using SuperMartShared.SharedData;
using System;
using SuperMartShared.General;
using System.ComponentModel;
using ExpressionHelper;

namespace SuperMartManager.ForeigenExchange
{
    public class GetVND4IODetailData : VMData
    {
        private IODetail _Current_IODetail;

        public IODetail Current_IODetail
        {
            get { return _Current_IODetail; }
            set
            {
                // Unhooking first means that reassigning the same detail still leaves only one
                // handler attached.
                if (_Current_IODetail != null)
                {
                    _Current_IODetail.PropertyChanged -= _Current_IODetail_PropertyChanged;
                }

                _Current_IODetail = value;

                if (_Current_IODetail != null)
                {
                    _Current_IODetail.PropertyChanged += _Current_IODetail_PropertyChanged;
                }
            }
        }


        private void _Current_IODetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<IODetail, float?>(o => o.Price_ForeignCurrencyRate) ||
                 e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<IODetail, decimal?>(o => o.Price_ForeignCurrencyValue))
            {
                IODetail vm = sender as IODetail;
                if (vm != null)
                {
                    // A missing rate or value is written back as 0, so Price becomes 0 instead of
                    // failing on Value.
                    if (!vm.Price_ForeignCurrencyRate.HasValue)
                        vm.Price_ForeignCurrencyRate = 0;

                    if (!vm.Price_ForeignCurrencyValue.HasValue)
                        vm.Price_ForeignCurrencyValue = 0;

                    // For example, rate 23000 and value 2.5 give a Price of 57500.
                    vm.Price = (Decimal)vm.Price_ForeignCurrencyRate.Value * vm.Price_ForeignCurrencyValue.Value;
                }
            }
        }


        public override void Dispose()
        {
            if (_Current_IODetail != null)
            {
                _Current_IODetail.PropertyChanged -= _Current_IODetail_PropertyChanged;
            }

            base.Dispose();
        }
    }
}
