/*
 * Clips an image to a pie wedge so that only the finished share of a circular arc is visible. Each
 * setter rebuilds the clip geometry at once. The wedge runs from the centre to the start angle on
 * the circle, then along a clockwise arc to an angle interpolated by Progress. The geometry uses a
 * fixed 150 by 150 box, whatever size the control is actually given.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BurningStudioProgress.Controls;

/// <summary>
///     Interaction logic for RoundProgress.xaml
/// </summary>
public partial class RoundProgress : UserControl
{
    private double progress;
    private double startAngleDegree;
    private double endAngleDegree;

    public RoundProgress()
    {
        InitializeComponent();
        // Both angles start at 0 here, so the wedge stays empty until the angles are set.
        progress = 0.7;
        updateClippingRect();
    }

    public double StartAngleDegree
    {
        get => startAngleDegree;
        set
        {
            startAngleDegree = value;
            updateClippingRect();
        }
    }

    public double EndAngleDegree
    {
        get => endAngleDegree;
        set
        {
            endAngleDegree = value;
            updateClippingRect();
        }
    }

    public double Progress
    {
        get => progress;
        set
        {
            progress = value;
            updateClippingRect();
        }
    }

    /// <summary>
    /// This is a standard counter-clockwise rotation in math coordinates, with Y pointing up.
    /// </summary>
    private Vector rotateVector(Vector v, double rotationRadians)
    {
        var sin = Math.Sin(rotationRadians);
        var cos = Math.Cos(rotationRadians);
        return new(v.X * cos - v.Y * sin, v.X * sin + v.Y * cos);
    }

    private Point getStartPoint(Point midPoint, double radius)
    {
        var offsetInit = new Vector(radius, 0);
        var offsetRotated =
            rotateVector(offsetInit, StartAngleDegree * Math.PI / 180);
        // Y is subtracted because screen Y grows downward. At 90 degrees the offset (0, 75) gives
        // the point (75, 0), the top of the circle.
        return new(midPoint.X + offsetRotated.X, midPoint.Y - offsetRotated.Y);
    }

    private Point getArcEndPoint(Point midPoint, double radius)
    {
        // The angle is interpolated linearly between the start and end angles. For example, with
        // start 90, end -270 and progress 0.25, the angle is 90 + (-360 × 0.25) = 0 degrees, the
        // right-hand edge.
        var endAngle = (startAngleDegree + (EndAngleDegree - startAngleDegree) * progress) * Math.PI / 180;
        var offsetInit = new Vector(radius, 0);
        var offsetRotated =
            rotateVector(offsetInit, endAngle);
        return new(midPoint.X + offsetRotated.X, midPoint.Y - offsetRotated.Y);
    }

    private void updateClippingRect()
    {
        // The size is hard-coded, so the circle has radius 75 centred at (75, 75).
        var width = 150.0;
        var height = 150.0;

        var midPoint = new Point(width / 2, height / 2);

        var startPoint = getStartPoint(midPoint, height / 2);

        var path = new PathGeometry();

        var figure = new PathFigure();

        figure.StartPoint = midPoint;

        var lineSegment = new LineSegment(startPoint, true);

        var pieSegment = new ArcSegment(getArcEndPoint(midPoint, height / 2),
            new(width / 2, height / 2), 0.0, (startAngleDegree - EndAngleDegree) * progress > 180,
            SweepDirection.Clockwise, true);

        figure.Segments.Add(lineSegment);
        figure.Segments.Add(pieSegment);

        path.Figures.Add(figure);

        // A full sweep ends where it starts, and such an arc draws nothing, so the whole disc is shown.
        image.Clip = progress < 1 ? path : new EllipseGeometry(midPoint, width / 2, height / 2);
    }

    public ImageSource ProgressImage
    {
        get => image.Source;
        set => image.Source = value;
    }
}
