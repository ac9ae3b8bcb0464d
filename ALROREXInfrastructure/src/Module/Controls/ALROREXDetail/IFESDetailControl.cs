/*
 * Detail-control contract for TypeOfEntity: for a property or field name it reports whether a
 * control can be built and its title, then yields an element or a view or edit template factory.
 */
using System;
using System.Reflection;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDetail
{
    public interface IFESDetailControl
    {
        Type TypeOfEntity { get; set; }

        bool CanGenControl(PropertyInfo prop);

        bool CanGenControl(string FieldName);

        string GetTitle(PropertyInfo prop);

        string GetTitle(string FieldName);

        FrameworkElement GetControl(PropertyInfo prop);

        FrameworkElementFactory GetControlTemplate(string FieldName, bool forEdit);
    }
}
