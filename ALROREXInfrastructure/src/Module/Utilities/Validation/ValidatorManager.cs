using System;
using System.Windows;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Module.Utilities.Dependency;
using ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid;
using System.ComponentModel;

namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
    public static class ValidatorManager
    {
        #region Using FU Events

        public static Validator Get_ValidatorFU(this ALROREX.Infrastructure.Interface.ALROREX_UserControl _FU)
        {
            return (FU_ValidatorProperties.SafeGetValidator(_FU));
        }

        #endregion

        #region Validator

        public static readonly DependencyProperty ValidatorProperty = DependencyProperty.RegisterAttached("Validator", typeof(Validator), typeof(ValidatorManager), new UIPropertyMetadata(null, ValidatorChanged));

        #region Helper functions
        // Helper function. Returns true in case of  
        // a valid Xceed.Wpf.Datagrid.Colum 
        private static bool CheckDependencyObject(DependencyObject d)
        {
            
            //KIỂM TRA ĐIỀU KIỆN ĐẦU VÀO
            if (d.GetType().Equals(typeof(Xceed.Wpf.DataGrid.Column)))
            {

#if DEBUG
                System.Diagnostics.Debug.Fail("Please use ALROREXDataGrid.BColum instead Xceed.Wpf.DataGird.Column");
#endif
                return false;
            }
            
            return true;
        }

        private static void RunAttachPropertyChanged(DependencyObject d, Action<Validator> actionSub)
        {
            if (DesignerProperties.GetIsInDesignMode(d))
                return;
            //KIỂM TRA ĐIỀU KIỆN ĐẦU VÀO
            if (!CheckDependencyObject(d))
                return;

            Action action = () =>
            {
                Validator _Validator = ValidatorManager.GetValidator(d);
                System.Diagnostics.Debug.Assert(!(_Validator == null), "Must be existed Validator first");
                actionSub(_Validator);

            };
            //Chưa có Parent, đăng ký sự kiển Parent Changed
            ALROREX_UserControl _FU = (ALROREX_UserControl)d.GetAncestorByTypeOrBaseType(typeof(ALROREX_UserControl));
            if (_FU != null)
                action();
            else
                if (typeof(BColumn).IsAssignableFrom(d.GetType()))
                {
                    BColumn _column = d as BColumn;
                    if (_column != null)
                        _column.PropertyChanged +=delegate(object sender, PropertyChangedEventArgs e1)
                        {
                            if (e1.PropertyName == "Parent")
                                if (_column.Parent != null)                                    
                                    action();
                        };
                }
        }
        #endregion

        public static Validator GetValidator(DependencyObject obj)
        {
            Validator _Validator = (Validator)obj.GetValue(ValidatorProperty);
            if (_Validator == null)
            {
                _Validator = FU_ValidatorProperties.SafeGetValidator((ALROREX_UserControl)obj.GetAncestorByTypeOrBaseType(typeof(ALROREX_UserControl)));
            }
            return _Validator;
        }

        public static void SetValidator(DependencyObject obj, Validator value)
        {
            obj.SetValue(ValidatorProperty, value);
        }



        private static void ValidatorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == ValidatorProperty)
            {
                Validator oldValidator = e.OldValue as Validator;
                Boolean isRequired = GetIsRequired(d);
                if (isRequired && oldValidator != null)
                    (oldValidator).RemoveRequiredValidator(d);
                Boolean isEmailFormat = GetIsEmailFormat(d);
                if (isEmailFormat && oldValidator != null)
                    oldValidator.RemoveEmailValidator(d);

                Validator newValidator = e.NewValue as Validator;
                if (isRequired && newValidator != null)
                    newValidator.AddRequiredValidator(d);
                if (isEmailFormat && newValidator != null)
                    newValidator.AddEmailValidator(d);
                
            }

        }
        #endregion

        #region Validator.NoticeErrorRequired

        public static readonly DependencyProperty NoticeErrorRequiredProperty = DependencyProperty.RegisterAttached("NoticeErrorRequired", typeof(string), typeof(ValidatorManager), new UIPropertyMetadata(null, NoticeErrorRequiredChanged));

        public static string GetNoticeErrorRequired(DependencyObject obj)
        {
            return (string)obj.GetValue(NoticeErrorRequiredProperty);
        }

        public static void SetNoticeErrorRequired(DependencyObject obj, string value)
        {
            obj.SetValue(NoticeErrorRequiredProperty, value);
        }

        private static void NoticeErrorRequiredChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == NoticeErrorRequiredProperty)
            {
                Validator.SetNoticeRequiredError(d, (string)e.NewValue);
            }
        }
        #endregion

        #region Validator.NoticeErrorEmailFormat

        public static readonly DependencyProperty NoticeErrorEmailFormatProperty = DependencyProperty.RegisterAttached("NoticeErrorEmailFormat", typeof(string), typeof(ValidatorManager), new UIPropertyMetadata(null, NoticeErrorEmailFormatChanged));

        public static string GetNoticeErrorEmailFormat(DependencyObject obj)
        {
            return (string)obj.GetValue(NoticeErrorEmailFormatProperty);
        }

        public static void SetNoticeErrorEmailFormat(DependencyObject obj, string value)
        {
            obj.SetValue(NoticeErrorEmailFormatProperty, value);
        }

        private static void NoticeErrorEmailFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == NoticeErrorEmailFormatProperty)
            {
                Validator.SetNoticeEmailError(d, (string)e.NewValue);
            }
        }
        #endregion

        #region Validator.IsRequired

        public static readonly DependencyProperty IsRequiredProperty = DependencyProperty.RegisterAttached("IsRequired", typeof(bool), typeof(ValidatorManager), new UIPropertyMetadata(false, IsRequiredChanged));

        public static bool GetIsRequired(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsRequiredProperty);
        }

        public static void SetIsRequired(DependencyObject obj, bool value)
        {
            obj.SetValue(IsRequiredProperty, value);
        }

        private static void IsRequiredChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            if (e.Property == IsRequiredProperty)
            {

                RunAttachPropertyChanged(d, validator => {

                    Boolean isRequired = (Boolean)e.NewValue;

                    if (isRequired == false)
                    {


                        validator.RemoveRequiredValidator(d);
                        return;
                    }
                    if (isRequired == true)
                        validator.AddRequiredValidator(d);
                
                });

            }
        }

        #endregion

        #region Validator.IsEmailFormat

        public static readonly DependencyProperty IsEmailFormatProperty = DependencyProperty.RegisterAttached("IsEmailFormat", typeof(bool), typeof(ValidatorManager), new UIPropertyMetadata(false, IsEmailFormatChanged));

        public static bool GetIsEmailFormat(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEmailFormatProperty);
        }

        public static void SetIsEmailFormat(DependencyObject obj, bool value)
        {
            obj.SetValue(IsEmailFormatProperty, value);
        }

        private static void IsEmailFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            if (e.Property == IsEmailFormatProperty)
            {

                RunAttachPropertyChanged(d, validator =>
                {
                    Boolean isEmailFormat = (Boolean)e.NewValue;

                    if (isEmailFormat == false)
                    {
                        validator.RemoveEmailValidator(d);
                        return;
                    }
                    if (isEmailFormat == true)
                        validator.AddEmailValidator(d);
                });

            }
        }

        #endregion
    }
}
