namespace ALROREX.Infrastructure.Client.InterLinq.LocalExpression
{
    /// <summary>
    /// Marks a part of a query expression to be worked out on the client when the expression is
    /// made serializable: crud => crud.Commit(transaction.ToLocal()) sends the transaction's value,
    /// not the object it is read from.
    /// </summary>
    public static class LocalExpressionCreator
    {
        public static T ToLocal<T>(this T value)
        {
            return value;
        }
    }
}
