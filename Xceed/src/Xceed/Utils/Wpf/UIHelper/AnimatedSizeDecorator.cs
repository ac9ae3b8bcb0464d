/*
 * Animates the decorator's own Height whenever its child's desired height changes, so the content
 * grows or shrinks smoothly. MeasureOverride records the child's measured size.
 * OnChildDesiredSizeChanged compares the new desired height with that record and animates from the
 * old height to the new one, shaped by the duration and ratio properties. FillBehavior.Stop
 * returns Height to its non-animated value once the animation ends.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Xceed.Utils.Wpf.UIHelper
{
  class AnimatedSizeDecorator : Decorator
  {
    public static DependencyProperty AnimationDurationProperty =
      DependencyProperty.Register(
        "AnimationDuration",
        typeof( Duration ),
        typeof( AnimatedSizeDecorator ),
        new PropertyMetadata(
          new Duration( TimeSpan.FromMilliseconds( 200 ) ) ) );

    public static DependencyProperty AccelerationRatioProperty =
      DependencyProperty.Register(
        "AccelerationRatio",
        typeof( double ),
        typeof( AnimatedSizeDecorator ),
        new PropertyMetadata( 0.1 ) );

    public static DependencyProperty DecelerationRatioProperty =
      DependencyProperty.Register(
        "DecelerationRatio",
        typeof( double ),
        typeof( AnimatedSizeDecorator ),
        new PropertyMetadata( 0.3 ) );

    public AnimatedSizeDecorator()
    {
    }

    public Duration AnimationDuration
    {
      get
      {
        return ( Duration )this.GetValue( AnimationDurationProperty );
      }
      set
      {
        this.SetValue( AnimationDurationProperty, value );
      }
    }

    public double AccelerationRatio
    {
      get
      {
        return ( double )this.GetValue( AccelerationRatioProperty );
      }
      set
      {
        this.SetValue( AccelerationRatioProperty, value );
      }
    }

    public double DecelerationRatio
    {
      get
      {
        return ( double )this.GetValue( DecelerationRatioProperty );
      }
      set
      {
        this.SetValue( DecelerationRatioProperty, value );
      }
    }

    protected override void OnChildDesiredSizeChanged( UIElement child )
    {
      DoubleAnimation anim = null;
      Duration duration = this.AnimationDuration;
      double accelerationRatio = this.AccelerationRatio;
      double decelerationRatio = this.DecelerationRatio;

      // Treating a collapsed child as zero high makes the start and end heights both 0 here, so
      // collapsing skips the animation.
      if( this.Child.Visibility == Visibility.Collapsed )
      {
        m_childMeasuredSize.Height = 0;
      }

      // For example, a measured height of 40 and a new desired height of 100 give a 40-to-100
      // animation over the default 200 ms, while an unchanged height starts nothing.
      if( m_childMeasuredSize.Height != child.DesiredSize.Height )
      {
        anim =
          new DoubleAnimation(
            m_childMeasuredSize.Height,
            child.DesiredSize.Height,
            duration,
            FillBehavior.Stop );

        anim.AccelerationRatio = accelerationRatio;
        anim.DecelerationRatio = decelerationRatio;
      }

      if( anim != null )
      {
        this.BeginAnimation( AnimatedSizeDecorator.HeightProperty, anim );
      }

      // The base call invalidates this element's measure, so the new desired size is laid out.
      base.OnChildDesiredSizeChanged( child );
    }

    protected override Size MeasureOverride( Size constraint )
    {
      m_childMeasuredSize = base.MeasureOverride( constraint );
      return m_childMeasuredSize;
    }

    /// <summary>
    /// Starts infinite and is replaced on each measure pass by the child's measured size, which
    /// becomes the starting height of the next animation.
    /// </summary>
    Size m_childMeasuredSize = new Size( double.PositiveInfinity, double.PositiveInfinity );
  }
}
