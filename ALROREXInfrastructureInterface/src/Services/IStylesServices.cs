/*
 * Contract for a service that supplies a WPF ResourceDictionary of styles.
 */
using System.Windows;


namespace ALROREX.Infrastructure.Interface.Services
{
    public interface IStylesServices
    {
        ResourceDictionary LoadStyle();
    }
}
