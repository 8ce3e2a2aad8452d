// Stand-in for the Infragistics XamDataChart (Infragistics.Controls.Charts), which no registry
// here serves. It holds only what MainWindow.xaml uses, and draws each scatter line series as a
// plain line through its points: no axes, labels, ticks or legend.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Charts")]

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// A chart that draws its series onto its own size, each scaled from its least to its greatest
    /// value, y upwards.
    /// </summary>
    public class XamDataChart : FrameworkElement
    {
        public XamDataChart()
        {
            Axes = new ObservableCollection<Axis>();
            Series = new ObservableCollection<Series>();
            Series.CollectionChanged += OnSeriesChanged;
        }

        public ObservableCollection<Axis> Axes { get; }

        public ObservableCollection<Series> Series { get; }

        /// <summary>
        /// The series join the chart's logical tree, so that their bindings find the window's names.
        /// </summary>
        protected override IEnumerator LogicalChildren
        {
            get { return Series.GetEnumerator(); }
        }

        private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (Series series in e.OldItems ?? new Series[0])
            {
                RemoveLogicalChild(series);
            }
            foreach (Series series in e.NewItems ?? new Series[0])
            {
                AddLogicalChild(series);
            }
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            var pen = new Pen(Brushes.SteelBlue, 2);
            foreach (ScatterLineSeries series in Series.OfType<ScatterLineSeries>())
            {
                var items = (series.ItemsSource ?? new object[0]).Cast<object>().ToList();
                var xs = Scale(items.Select(item => Read(item, series.XMemberPath)), ActualWidth);
                var ys = Scale(items.Select(item => Read(item, series.YMemberPath)), ActualHeight);
                for (int i = 1; i < items.Count; i++)
                {
                    drawingContext.DrawLine(pen, new Point(xs[i - 1], ActualHeight - ys[i - 1]),
                        new Point(xs[i], ActualHeight - ys[i]));
                }
            }
        }

        private static double Read(object item, string memberPath)
        {
            return Convert.ToDouble(item.GetType().GetProperty(memberPath).GetValue(item, null));
        }

        /// <summary>
        /// Places the values on 0 to size, from the least to the greatest; equal values sit midway.
        /// </summary>
        private static List<double> Scale(IEnumerable<double> values, double size)
        {
            var list = values.ToList();
            double least = list.DefaultIfEmpty().Min(), greatest = list.DefaultIfEmpty().Max();
            return list.Select(value =>
                greatest > least ? (value - least) / (greatest - least) * size : size / 2).ToList();
        }
    }

    public class Axis
    {
    }

    public class NumericXAxis : Axis
    {
    }

    public class NumericYAxis : Axis
    {
    }

    public class CategoryXAxis : Axis
    {
        public IEnumerable ItemsSource { get; set; }

        public object Label { get; set; }
    }

    public class Series : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }
    }

    public class ScatterLineSeries : Series
    {
        public static readonly DependencyProperty XAxisProperty =
            DependencyProperty.Register("XAxis", typeof(NumericXAxis), typeof(ScatterLineSeries));

        public static readonly DependencyProperty YAxisProperty =
            DependencyProperty.Register("YAxis", typeof(NumericYAxis), typeof(ScatterLineSeries));

        public NumericXAxis XAxis
        {
            get { return (NumericXAxis)GetValue(XAxisProperty); }
            set { SetValue(XAxisProperty, value); }
        }

        public NumericYAxis YAxis
        {
            get { return (NumericYAxis)GetValue(YAxisProperty); }
            set { SetValue(YAxisProperty, value); }
        }

        public string XMemberPath { get; set; }

        public string YMemberPath { get; set; }
    }
}
