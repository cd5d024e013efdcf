/*
 * xUnit tests for the graph entities: building Points from {x, y} arrays and reading them back,
 * growing and enumerating a point list, sampling a function point at x, defaults of named function
 * data, and a BinaryFormatter round trip that keeps the name and point type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using GraphEntities;
using Xunit;

public class GraphDrawingDataTests
{
    [Fact]
    public void PointsFromPairsAndBack()
    {
        var points = new Points(new[] { new[] { 1.0, 2.0 }, new[] { 3.0, 4.0 } });
        Assert.Equal(2, points.Count);
        Assert.Equal(3.0, points[1].X);
        Assert.Equal(new[] { 1.0, 3.0 }, points.GetXValues());
        Assert.Equal(new[] { 2.0, 4.0 }, points.GetYValues());
        // Each point comes back as an {x, y} array, so index 1 is {3, 4}.
        Assert.Equal(new[] { 3.0, 4.0 }, points.AsMassOfDoubleMass()[1]);
        // An inner array with one value is rejected with a plain Exception carrying this exact
        // message.
        var error = Assert.Throws<Exception>(() => new Points(new[] { new[] { 1.0 } }));
        Assert.Equal("Points new(double[][]): double massive format error", error.Message);
    }

    [Fact]
    public void PointListGrows()
    {
        var points = new Points();
        points.Add(new Point(1, 2));
        points.Add(new Point(3, 4));
        var xs = new List<double>();
        foreach (Point point in points)
        {
            xs.Add(point.X);
        }
        Assert.Equal(new[] { 1.0, 3.0 }, xs);
        Assert.Equal(new[] { 2.0, 4.0 }, points.AsPointSeq().Select(p => p.Y));
        // The next assertion expects Count 2, so a point added through the PointList getter is not
        // counted.
        points.PointList.Add(new Point(5, 6));
        Assert.Equal(2, new Points(points.PointList).Count);
        // Assigning PointList replaces all points, so only x = 7 remains.
        points.PointList = new List<Point> { new Point(7, 8) };
        Assert.Equal(new[] { 7.0 }, points.GetXValues());
    }

    [Fact]
    public void FunctionSampledAtX()
    {
        var point = new TwoDimensionalFunctionPoint(x => x * x, 3);
        Assert.Equal(Tuple.Create(3.0, 9.0), point.CompleteTuple());
        Assert.Equal(new[] { 3.0, 9.0 }, point.AsDoubleMass());
    }

    [Fact]
    public void NamedFunctionData()
    {
        var data = new TwoDimentionalFunctionData();
        // A new data set starts with an empty name and no points.
        Assert.Equal("", data.GraphName);
        Assert.Equal(0, data.Count);
        data.GraphName = "square";
        data.Add(new TwoDimensionalFunctionPoint(x => x * x, 2));
        Assert.Equal(new[] { 2.0 }, data.GetXValues());
        Assert.Equal(new[] { 4.0 }, data.GetYValues());
    }

    [Fact]
    public void BinaryRoundTrip()
    {
        var data = new TwoDimentionalFunctionData { GraphName = "square" };
        data.Add(new TwoDimensionalFunctionPoint(x => x * x, 2));
        var formatter = new BinaryFormatter();
        var stream = new MemoryStream();
        formatter.Serialize(stream, data);
        // Rewinds to the start of the serialized bytes; without it Deserialize would read from the
        // end of the stream.
        stream.Position = 0;
        var copy = (TwoDimentionalFunctionData)formatter.Deserialize(stream);
        Assert.Equal("square", copy.GraphName);
        // The copy keeps the concrete point type and still yields the sampled pair {2, 4}.
        Assert.IsType<TwoDimensionalFunctionPoint>(copy[0]);
        Assert.Equal(new[] { 2.0, 4.0 }, copy[0].AsDoubleMass());
    }
}
