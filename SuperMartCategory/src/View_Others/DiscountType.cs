namespace SuperMartCategory.View_Others
{
    /// <summary>
    /// Pairs a discount type number (the value stored as DetailSaleDiscountType and
    /// WholeSaleDiscountType) with its name for the discount-type combos.
    /// </summary>
    public class DiscountType
    {
        int id;
        public int Id
        {
            get => id;
            set => id = value;
        }

        string name;
        public string Name
        {
            get => name;
            set => name = value;
        }

        public DiscountType()
        { }
    }
}
