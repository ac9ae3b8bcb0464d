using System.ServiceModel;

namespace ALROREX.Infrastructure.Interface.Services
{
    /// <remarks>
    /// WCF Contract for generic class.  Will be duplicated per object type
    /// in individual Service Directories (Plugin directories like ServiceAreaManager, based on this class).
    /// 
    /// This actual WCF contract class will exist on client/server side to enable entity translation and ORM
    /// easy access to database without need for duplicating entity provider Class code
    /// </remarks>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IGenericEntityProvider<T>
    {
        /// <summary>
        /// Opens the WCF session that the contract's SessionMode.Required makes mandatory. A client
        /// must call this first, because the other operations cannot start a session.
        /// </summary>
        [OperationContract(IsInitiating = true)]
        int SetSessionToken(string sessionID);

        /// <summary>
        /// Runs only inside a session already opened by SetSessionToken.
        /// </summary>
        [OperationContract(IsInitiating = false)]
        T GetEntity();

        [OperationContract(IsInitiating = false)]
        int SaveEntity(T input);
    }
}
