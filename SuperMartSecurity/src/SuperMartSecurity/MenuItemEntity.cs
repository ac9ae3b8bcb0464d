using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SuperMartSecurity
{
    /// <summary>
    /// Một mục của cây menu (tab, panel, nút) để phân quyền menu cho người dùng.
    /// Mục tạo với cha sẽ tự thêm vào danh sách con của cha.
    /// Tên các mục được chọn lưu thành một chuỗi, cách nhau bởi NameSeparator.
    /// </summary>
    public class MenuItemEntity : INotifyPropertyChanged
    {
        public const char NameSeparator = ';';

        readonly List<MenuItemEntity> _Childs = new List<MenuItemEntity>();

        public MenuItemEntity(MenuItemEntity parent)
        {
            if (parent != null)
                parent._Childs.Add(this);
        }

        public MenuItemEntity(MenuItemEntity parent, string name, string text)
            : this(parent)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; set; }

        string _Text;
        public string Text
        {
            get { return _Text; }
            set
            {
                if (_Text != value)
                {
                    _Text = value;
                    SendPropertyChanged("Text");
                }
            }
        }

        bool _IsCheck;
        public bool IsCheck
        {
            get { return _IsCheck; }
            set
            {
                if (_IsCheck != value)
                {
                    _IsCheck = value;
                    SendPropertyChanged("IsCheck");
                }
            }
        }

        /// <summary>
        /// Các mục con trực tiếp
        /// </summary>
        public MenuItemEntity[] Childs
        {
            get { return _Childs.ToArray(); }
        }

        IEnumerable<MenuItemEntity> Descendants
        {
            get { return _Childs.SelectMany(c => new[] { c }.Concat(c.Descendants)); }
        }

        /// <summary>
        /// Mọi mục con (mọi cấp) đang được chọn
        /// </summary>
        public MenuItemEntity[] ChildCheckeds
        {
            get { return Descendants.Where(c => c.IsCheck).ToArray(); }
        }

        /// <summary>
        /// Tên các mục con đang được chọn, nối bởi NameSeparator
        /// </summary>
        public string ChildCheckedNames
        {
            get { return string.Join(NameSeparator.ToString(), ChildCheckeds.Select(c => c.Name).ToArray()); }
        }

        /// <summary>
        /// Chọn các mục con có tên trong chuỗi (dạng ChildCheckedNames), bỏ chọn các mục còn lại
        /// </summary>
        public void SetCheckedNames(string names)
        {
            string[] arrNames = (names ?? string.Empty).Split(new[] { NameSeparator }, StringSplitOptions.RemoveEmptyEntries);
            foreach (MenuItemEntity c in Descendants)
                c.IsCheck = arrNames.Contains(c.Name);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
