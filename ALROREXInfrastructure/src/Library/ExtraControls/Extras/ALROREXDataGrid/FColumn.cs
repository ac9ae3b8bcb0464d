using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// Adds no members of its own. Both constructors pass straight to the Xceed Column
    /// constructors, so it behaves as a plain Column under its own type name.
    /// </summary>
    public class FColumn : Column
    {
        #region Constructor

        /// <overloads>Initializes a new instance of the Column class.</overloads>
        /// <summary>
        /// Initializes a new instance of the Column class.
        /// </summary>
        public FColumn() 
           : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Column class.
        /// </summary>
        /// <param name="fieldName">Name of the field associated with the column.</param>
        /// <param name="title">Title of the column.</param>
        /// <param name="displayMemberBinding">Binding used to extract data for the cells to display.</param>
        public FColumn(string fieldName, object title, System.Windows.Data.BindingBase displayMemberBinding) 
           : base(fieldName, title, displayMemberBinding)
        {
           
        }
        #endregion Constructor
    }
}
