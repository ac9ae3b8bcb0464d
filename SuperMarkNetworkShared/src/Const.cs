/*
 * Holds one shared integer constant for the network code.
 */
namespace SuperMarkNetworkShared
{
    public class Const
    {
        public const int NumOfActionPerLine = 10;
    }
}
