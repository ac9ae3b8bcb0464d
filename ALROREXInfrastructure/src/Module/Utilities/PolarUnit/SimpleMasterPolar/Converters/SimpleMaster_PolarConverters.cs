/*
 * Groups one shared instance of each converter behind the static Instance, so bindings can reach
 * them without creating their own.
 */
namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit.SimpleMasterPolar.Converters
{
    public class SimpleMaster_PolarConverters
    {
        public static SimpleMaster_PolarConverters Instance = new SimpleMaster_PolarConverters();

        private BoolToVisibilityConverter _BoolToVisibility;

        public BoolToVisibilityConverter BoolToVisibility
        {
            get { return _BoolToVisibility; }
            private set { _BoolToVisibility = value; }
        }

        private NavigateConvereter _Navigate;

        public NavigateConvereter Navigate
        {
            get { return _Navigate; }
            private set { _Navigate = value; }
        }

        /// <summary>
        /// The constructor is private, so Instance is the only object, and both converters are
        /// built once here.
        /// </summary>
        private SimpleMaster_PolarConverters()
        {
            BoolToVisibility = new BoolToVisibilityConverter();
            Navigate = new NavigateConvereter();
        }
    }
}
