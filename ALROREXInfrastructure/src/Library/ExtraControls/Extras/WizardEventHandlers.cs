/*
 * Delegate types for the wizard's finish, next and summary step queries, each pairing a sender
 * with its own event-args type.
 */
namespace ALROREX.Infrastructure.Library.ExtraControls.Extras
{
    public delegate void QueryFinishStepEventHandler(object sender, QueryFinishStepEventArgs e);

    public delegate void QueryNextStepEventHandler(object sender, QueryNextStepEventArgs e);

    public delegate void QuerySummaryStepEventHandler(object sender, QuerySummaryStepEventArgs e);
}
