using System;

namespace ALROREX.Infrastructure.Interface.Services
{
    /// <summary>The service that finds and runs the actions of a module's catalog.</summary>
    public interface IActionCatalogService
    {
    }

    /// <summary>The service that finds an entity translator for a pair of types.</summary>
    public interface IEntityTranslatorService
    {
    }

    /// <summary>A panel of the status bar.</summary>
    public interface IFESPanel
    {
    }

    /// <summary>A progress shown in the status bar.</summary>
    public interface IProgressOperation : IStatusBarOperation
    {
    }

    public class MessageEventArgs : EventArgs
    {
    }

    public class ProgressEventArgs : EventArgs
    {
    }
}
