/*
 * Builds a data set named after y = x * x from five sample x values, with each point's y computed
 * by the lambda, then prints the name and each x, y pair tab-separated.
 */
using System;
using GraphEntities;

class Program
{
    static void Main()
    {
        TwoDimentionalFunctionData data = new TwoDimentionalFunctionData();
        data.GraphName = "y = x * x";
        foreach (double x in new double[] { -2, -1, 0, 1, 2 })
        {
            data.Add(new TwoDimensionalFunctionPoint(v => v * v, x));
        }

        Console.WriteLine(data.GraphName);
        double[] xs = data.GetXValues();
        double[] ys = data.GetYValues();
        // xs and ys come from the same points in insertion order, so index i pairs them.
        for (int i = 0; i < data.Count; i++)
        {
            Console.WriteLine("{0}\t{1}", xs[i], ys[i]);
        }
    }
}
