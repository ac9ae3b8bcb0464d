/*
 * Declares the CRUD log category, registered through the base class's Register when the type
 * initializes.
 */
using ALROREX.Infrastructure.Interface.Log;

namespace ALROREX.Infrastructure.ClientServerLib
{
    public class ICS_LogCategories : LogCategoriesBase<ICS_LogCategories>
    {
        public static readonly LogCategory CRUD = Register( "Infrastructure.ClientServer.CRUD", "CRUD (InterLINQ) Category" );
    }
}
