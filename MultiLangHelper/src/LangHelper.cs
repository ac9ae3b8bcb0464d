/*
 * Stores per-element English and Default texts in attached properties and writes the one that
 * matches the chosen language into each element's text-bearing dependency property. ChangeLang
 * walks an element tree recursively through window content, headers, panel children, item lists
 * and ListView grid columns, and it uses CurrentLang when no language is passed. CurrentLang is
 * read lazily from LangConfig.dat, is written back to that file when set, and raises LangChanged.
 * When English is assigned, ChangeText copies the element's existing text into Default, so the
 * original text can be restored when switching back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Assergs.Windows.Controls;
using System.Windows.Input;

namespace MultiLangHelper
{
    //使用方法：
    //　Xaml中添加引用声明命名空间:xmlns:local="clr-namespace:MultiLangHelper;assembly=MultiLangHelper"
    //  英文设置：local:LangHelper.English="未注册"
    //  Default设置：local:LangHelper.Default="另保存为..."
    //  尚未设置属性：local:LangHelper.NotSet="True"
    public static class LangHelper
    {
        /// <summary>
        /// Carries the language in effect before and after a CurrentLang change.
        /// </summary>
        public class LangEventArgs : System.EventArgs
        {
            private eLang _OldLang;
            private eLang _NewLang;

            internal LangEventArgs(eLang oldLang, eLang newLang)
            {
                _OldLang = oldLang;
                _NewLang = newLang;
            }

            public eLang OldLang { get { return _OldLang; } }
            public eLang NewLang { get { return _NewLang; } }
        }

        public delegate void LangChangedHandler(object sender, LangEventArgs e);

        /// <summary>
        /// Maps each language to the exact string stored in LangConfig.dat; the getter uses it in
        /// reverse to parse the file.
        /// </summary>
        private static Dictionary<eLang, string> Dic_LangConfig = new Dictionary<eLang, string> { { eLang.Default, "Default" }, { eLang.English, "English" } };

        public static event LangChangedHandler LangChanged;

        private static string PathLang { get { return AppDomain.CurrentDomain.BaseDirectory + "LangConfig.dat"; } }
        private static eLang? _CurrentLang = null;
        public static eLang CurrentLang
        {
            get
            {
                // The file is read only once; later reads return the cached value until the setter
                // changes it.
                if (_CurrentLang == null)
                {
                    string sLang = string.Empty;
                    if (!System.IO.File.Exists(PathLang))
                    {
                        _CurrentLang = eLang.Default;
                    }
                    else
                    {
                        using (System.IO.TextReader tr = new System.IO.StreamReader(PathLang))
                        {
                            sLang = tr.ReadLine();
                        }
                    }
                    // A missing file leaves sLang empty, and an empty file makes ReadLine return
                    // null; neither matches a dictionary value, so both give Default. Matching is
                    // exact and case-sensitive, so "English" gives eLang.English but "english"
                    // gives Default.
                    if (!Dic_LangConfig.ContainsValue(sLang)) _CurrentLang = eLang.Default;
                    else _CurrentLang = Dic_LangConfig.Where((v) => v.Value == sLang).First().Key;
                }
                return _CurrentLang.Value;
            }
            set
            {
                // If the getter was never read, _CurrentLang is null and always differs from
                // value, so the file is written. In that case oldLang falls back to value, and the
                // event reports the same old and new language.
                if (_CurrentLang != value)
                {
                    eLang oldLang = _CurrentLang.HasValue ? _CurrentLang.Value : value;
                    _CurrentLang = value;
                    string sLang = Dic_LangConfig[_CurrentLang.Value];
                    // StreamWriter overwrites the whole file, so it holds only the latest
                    // language.
                    using (System.IO.TextWriter tr = new System.IO.StreamWriter(PathLang))
                    {
                        tr.WriteLine(sLang);
                    }
                    if (LangChanged != null)
                    {
                        // The sender is null because the property is static.
                        LangChanged(null, new LangEventArgs(oldLang, _CurrentLang.Value));
                    }
                }
            }
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="uiElement"></param>
        public static void ChangeLang(this DependencyObject uiElement)
        {
            ChangeLang(uiElement, CurrentLang);
        }
        /// <summary>
        /// Returns true for null and for an element whose type is exactly TextBox; subclasses of
        /// TextBox return false.
        /// </summary>
        private static bool IsExceptionUI(DependencyObject uiElement)
        {
            System.Diagnostics.Debug.Assert(uiElement != null);
            if (uiElement == null) return true;
            Type type = uiElement.GetType();
            if (type == typeof(TextBox)) return true;
            return false;
        }
        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="uiElement">语言设置的源对象</param>
        /// <param name="lang">切换到的语言</param>
        public static void ChangeLang(this DependencyObject uiElement, eLang lang)
        {
            System.Diagnostics.Debug.Assert(uiElement != null);
            if (uiElement == null) return;
            bool? notSet = GetNotSet(uiElement);
            // Returning here also skips all descendants, so NotSet=True excludes the whole
            // subtree.
            if (notSet == true) return;
            // Any language other than English takes the Default text.
            string sLang = lang == eLang.English ? GetEnglish(uiElement) : GetDefault(uiElement);

            Type type = uiElement.GetType();
            if (type.IsSubclassOf(typeof(Window)))
            {
                Window window = (Window)uiElement;
                UIElement child = window.Content as UIElement;
                if (child != null)
                {
                    ChangeLang(child, lang);
                }
            }
            // These checks are separate ifs, not else-ifs. A HeaderedContentControl also passes
            // the ContentControl test below, so both its header and its content are visited.
            if (type==typeof(HeaderedContentControl)|| type.IsSubclassOf(typeof(HeaderedContentControl)))
            {
                HeaderedContentControl hcc = (HeaderedContentControl)uiElement;
                UIElement child = hcc.Header as UIElement;
                if (child != null)
                {
                    ChangeLang(child, lang);
                }
            }
            if (type == typeof(ContentControl) || type.IsSubclassOf(typeof(ContentControl)))
            {
                ContentControl window = (ContentControl)uiElement;
                UIElement child = window.Content as UIElement;
                if (child != null)
                {
                    ChangeLang(child, lang);
                }
            }
            if (type.IsSubclassOf(typeof(Panel)))
            {
                Panel panel = (Panel)uiElement;
                foreach (object o in panel.Children)
                {
                    // A direct cast is used because Panel.Children holds only UIElements.
                    UIElement child =(UIElement)o;
                    ChangeLang(child, lang);
                }
            }

            if (type == typeof(ItemsControl) || type.IsSubclassOf(typeof(ItemsControl)))
            {
                ItemsControl itemsControl = (ItemsControl)uiElement;
                // Items that are plain data objects rather than UIElements are skipped.
                foreach (object o in itemsControl.Items)
                {
                    UIElement child =o as UIElement;
                    if (child != null) ChangeLang(child, lang);
                }

            }

            if (type == typeof(GridViewColumn) || type.IsSubclassOf(typeof(GridViewColumn)))
            {
                GridViewColumn gridViewColumn = (GridViewColumn)uiElement;
                object o = gridViewColumn.Header;
                // A plain string header is not recursed into; the column's own Header text is
                // handled by the property lookup at the end of this method.
                if (o != null && o.GetType().IsSubclassOf(typeof(UIElement)))
                {
                    ChangeLang((UIElement)gridViewColumn.Header, lang);
                }
            }
            if (type == typeof(ListView) || type.IsSubclassOf(typeof(ListView)))
            {
                ListView listView = (ListView)uiElement;
                // Grid columns are reached only through the GridView, because they are not items
                // of the ListView.
                GridView gridView = listView.View as GridView;
                if (gridView != null)
                {
                    foreach (GridViewColumn column in gridView.Columns)
                    {
                        ChangeLang(column, lang);
                    }
                }
            }

            DependencyProperty s_dp = GetDefaultDependencyProperty_String(type);
            if (s_dp != null)
            {
                object o = uiElement.GetValue(s_dp);
                string s = o as string;
                // The element is written only when sLang is non-empty and the current value is
                // null or a non-empty string. For example, a Button whose Content is an Image
                // gives o non-null and s null, so the Image is kept. A TextBlock whose Text is ""
                // is also left as it is.
                if (!string.IsNullOrEmpty(sLang) && (o == null || !string.IsNullOrEmpty(s)))
                    uiElement.SetValue(s_dp, sLang);
            }
        }
        /// <summary>
        /// TextBlock, Button, GridViewColumn and DropDownMenuItem are matched by exact type, so a
        /// class derived from Button returns null. Windows and HeaderedContentControls also match
        /// their subclasses.
        /// </summary>
        private static DependencyProperty GetDefaultDependencyProperty_String(Type type)
        {
            if (type == typeof(Window) || type.IsSubclassOf(typeof(Window)))
            {
                return Window.TitleProperty;
            }
            else if (type == typeof(TextBlock))
            {
                return TextBlock.TextProperty;
            }
            else if (type == typeof(Button))
            {
                return Button.ContentProperty;
            }
            else if (type == typeof(GridViewColumn))
            {
                return GridViewColumn.HeaderProperty;
            }
            else if (type == typeof(DropDownMenuItem))
            {
                return HeaderedItemsControl.HeaderProperty;
            }
            else if (type == typeof(HeaderedContentControl) || type.IsSubclassOf(typeof(HeaderedContentControl)))
            {
                return HeaderedContentControl.HeaderProperty;
            }
            else return null;
        }

        #region NotSet
        /// <summary>
        /// This is a nullable bool with a default of null; only an explicit True stops ChangeLang.
        /// </summary>
        public static readonly DependencyProperty NotSetProperty =
            DependencyProperty.RegisterAttached("NotSet", typeof(bool?), typeof(LangHelper), new UIPropertyMetadata(null));
        public static bool? GetNotSet(DependencyObject obj)
        {
            return (bool?)obj.GetValue(NotSetProperty);
        }
        public static void SetNotSet(DependencyObject obj, bool? value)
        {
            obj.SetValue(NotSetProperty, value);
        }
        #endregion

        #region English
        /// <summary>
        /// The ChangeText callback runs each time the English value changes on an element.
        /// </summary>
        public static readonly DependencyProperty EngLishProperty =
            DependencyProperty.RegisterAttached("English", typeof(string), typeof(LangHelper), new UIPropertyMetadata(string.Empty, ChangeText));
        public static string GetEnglish(DependencyObject obj)
        {
            return (string)obj.GetValue(EngLishProperty);
        }

        public static void SetEnglish(DependencyObject obj, string value)
        {
            obj.SetValue(EngLishProperty, value);
        }
        #endregion

        /// <summary>
        /// If Default is still empty, this copies the element's current text into it. The text must
        /// already be set when English is assigned. For example, a TextBlock with Text="保存" that is
        /// given English="Save" gets Default="保存"; if English were assigned first, the captured
        /// text would be empty. An explicit non-empty Default is never overwritten.
        /// </summary>
        private static void ChangeText(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            string s = GetDefault(source);
            if (string.IsNullOrEmpty(s))
            {
                Type type = source.GetType();
                DependencyProperty s_dp = GetDefaultDependencyProperty_String(type);
                if (s_dp != null)
                {
                    SetDefault(source, (string)source.GetValue(s_dp));
                }
            }
        }

        #region Default
        public static readonly DependencyProperty DefaultProperty =
            DependencyProperty.RegisterAttached("Default", typeof(string), typeof(LangHelper), new UIPropertyMetadata(string.Empty));
        public static string GetDefault(DependencyObject obj)
        {
            return (string)obj.GetValue(DefaultProperty);
        }

        public static void SetDefault(DependencyObject obj, string value)
        {
            obj.SetValue(DefaultProperty, value);
        }
        #endregion

        #region GetString
        /// <summary>
        /// Returns the input unchanged; no translation lookup happens here.
        /// </summary>
        public static string GetString(string s)
        {
            return s;
        }
        #endregion
    }
}
