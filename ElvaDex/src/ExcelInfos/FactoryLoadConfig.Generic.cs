/*
 * Entity-typed loader: it keeps the standard reader set but swaps the plain field reader for
 * FieldDataReader<TEntity>.
 */
using System.Linq;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// build template excel for Entity.
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public class FactoryLoadConfig<TEntity> : FactoryLoadConfig 
        where TEntity : class
    {
        public FactoryLoadConfig(IZoneInfo zone)
            : base(zone)
        { 

        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // override FieldDataReader.
            var fieldReader = this.DataReaders
                .FirstOrDefault(cr => cr is FieldDataReader);
            int index = this.DataReaders.IndexOf(fieldReader);
            this.DataReaders.RemoveAt(index);
            // Inserting at the old index keeps the order Parameter, Constant, AutoNumber, Field
            // that the base OnInitialized sets up.
            this.DataReaders.Insert(index, new FieldDataReader<TEntity>(this.Zone));
        }
    }
}
