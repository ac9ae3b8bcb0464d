using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace AnimationHelper
{
    public static class AnimationHelper
    {
        /// <summary>
        /// Animation from <paramref name="from"/> to <paramref name="to"/> lasting <paramref name="milliseconds"/>.
        /// </summary>
        public static DoubleAnimation GetDoubleAnimation(double from, double to, int milliseconds)
        {
            return new DoubleAnimation(from, to, new Duration(TimeSpan.FromMilliseconds(milliseconds)));
        }

        /// <summary>
        /// The same animation, started after <paramref name="beginMilliseconds"/>.
        /// </summary>
        public static DoubleAnimation GetDoubleAnimation(double from, double to, int milliseconds, int beginMilliseconds)
        {
            var animation = GetDoubleAnimation(from, to, milliseconds);
            animation.BeginTime = TimeSpan.FromMilliseconds(beginMilliseconds);
            return animation;
        }
    }
}
