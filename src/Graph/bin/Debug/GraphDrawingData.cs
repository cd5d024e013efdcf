/*
 * Holds two-dimensional point data for plotting: a mutable x/y pair, a list-backed collection of
 * such pairs, a point whose y is computed from a function, and a named collection for one graph.
 * Points is built from a jagged double array, an existing list or Add calls, and can be turned
 * back into arrays of pairs, x values or y values. All enumeration and array conversion works on
 * copies of the list taken when called, while the Point objects themselves stay shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using GraphEntities;
using Nonlinear;

namespace GraphEntities
{
    [Serializable]
    public class Point
    {
        public double m_x;
        public double m_y;

        public Point(double x, double y)
        {
            m_x = x;
            m_y = y;
        }

        public double X
        {
            get { return m_x; }
            set { m_x = value; }
        }

        public double Y
        {
            get { return m_y; }
            set { m_y = value; }
        }

        /// <summary>
        /// Order is always x then y, the same layout the double[][] constructor of Points reads.
        /// </summary>
        public double[] AsDoubleMass()
        {
            return new double[] { m_x, m_y };
        }
    }

    [Serializable]
    public class Points : System.Collections.IEnumerable
    {
        public List<Point> m_points;

        public Points()
        {
            m_points = new List<Point>();
        }

        public Points(double[][] pointsArray)
        {
            // Every inner array must have exactly two entries: {{1,2},{3,4}} gives (1,2) and
            // (3,4), while a row of length 3 throws and no list is assigned.
            m_points = new List<Point>(Array.ConvertAll(pointsArray, doubleCouple =>
                { if (doubleCouple.Length != 2)
                    throw new Exception("Points new(double[][]): double massive format error");
                return new Point(doubleCouple[0],
                                 doubleCouple[1]); 
                                 }));
        }

        public Points(List<Point> pointsList)
        {
            // Keeps the caller's list itself, so later Add calls also change that list.
            m_points = pointsList;
        }

        public List<Point> PointList
        {
            // The getter returns a new list, so resizing it leaves this collection alone, though
            // its Point objects are shared; the setter keeps the given list by reference.
            get { return new List<Point>(m_points); }
            set { m_points = value; }
        }

        public int Count
        {
            get
            {
                return m_points.Count;
            }
        }

        public IEnumerable<Point> AsPointSeq()
        {
            foreach (Point point in this.m_points) { yield return point; }
        }

        public double[][] AsMassOfDoubleMass()
        {
            return Array.ConvertAll(m_points.ToArray(), point => point.AsDoubleMass());
        }

        public double[] GetXValues()
        {
            return Array.ConvertAll(m_points.ToArray(), point => point.X);
        }

        public double[] GetYValues()
        {
            return Array.ConvertAll(m_points.ToArray(), point => point.Y);
        }

        public Point this[int idx]
        {
            get { return this.m_points[idx]; }
        }

        public void Add(Point point)
        {
            m_points.Add(point);
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Goes through the explicit implementation, which enumerates a ToArray snapshot, so
            // calling Add during a foreach does not disturb the loop.
            return ((System.Collections.IEnumerable)this).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_points.ToArray().GetEnumerator();
        }
    }

    [Serializable]
    public class TwoDimensionalFunctionPoint : Point
    {
        
        /// <summary>
        /// f is evaluated once here; changing X later does not recompute Y.
        /// </summary>
        public TwoDimensionalFunctionPoint(Func<double, double> f, double x)
            : base(x, f(x))
        { }

        public TwoDimensionalFunctionPoint(double x, double y)
            : base(x, y)
        { }

        public Tuple<double, double> CompleteTuple()
        {
            return new Tuple<double, double>(base.X, base.Y);
        }
    }

    [Serializable]
    public class TwoDimentionalFunctionData : Points
    {
        public string m_graphName;

        public TwoDimentionalFunctionData()
        {
            m_graphName = "";
        }

        public string GraphName
        {
            get { return m_graphName; }
            set { m_graphName = value; }
        }

    }
}
