// Stand-in for SpaceClaim, which can't run here: the API that the add-in calls, and a host.
using System;
using System.Collections.Generic;
using System.Reflection;
using SpaceClaim.Api.V4.Extensibility;
using SpaceClaim.Api.V4.Geometry;

namespace SpaceClaim.Api.V4
{
    public class Command
    {
        public static Dictionary<string, Command> All = new Dictionary<string, Command>();
        public string Text;
        public string Hint;
        public bool Journal;
        public System.Drawing.Image Image;
        public bool IsEnabled;
        public event EventHandler<EventArgs> Updating;
        public event EventHandler<EventArgs> Executing;

        public static Command Create(string name)
        {
            All[name] = new Command();
            return All[name];
        }

        [STAThread]
        static void Main(string[] args)
        {
            object addIn = Assembly.LoadFrom(args[0]).CreateInstance(args[1]);
            ((IExtensibility)addIn).Connect();
            ((ICommandExtensibility)addIn).Initialize();
            Console.WriteLine(((IRibbonExtensibility)addIn).GetCustomUI());
            for (int i = 2; i < args.Length; i++)
            {
                Command command = All[args[i]];
                command.Updating(command, EventArgs.Empty);
                if (command.IsEnabled)
                {
                    command.Executing(command, EventArgs.Empty);
                }
            }
            ((IExtensibility)addIn).Disconnect();
        }
    }

    public class Window
    {
        public static Window ActiveWindow = new Window();
        public Document Document = new Document();
    }

    public class Document
    {
        public Part MainPart = new Part();
    }

    public class Part
    {
    }

    public class DesignCurve
    {
        /// <summary>
        /// Ignores parent and only writes the start and end coordinates to the console, unlike
        /// SpaceClaim, which adds a design curve to the part.
        /// </summary>
        public static DesignCurve Create(Part parent, ITrimmedCurve shape)
        {
            Console.WriteLine("({0} {1} {2}) ({3} {4} {5})", shape.StartPoint.X, shape.StartPoint.Y, shape.StartPoint.Z, shape.EndPoint.X, shape.EndPoint.Y, shape.EndPoint.Z);
            return new DesignCurve();
        }
    }
}

namespace SpaceClaim.Api.V4.Extensibility
{
    public class AddInBase
    {
    }

    public interface IExtensibility
    {
        bool Connect();
        void Disconnect();
    }

    public interface IRibbonExtensibility
    {
        string GetCustomUI();
    }

    public interface ICommandExtensibility
    {
        void Initialize();
    }
}

namespace SpaceClaim.Api.V4.Geometry
{
    public class Point
    {
        public double X;
        public double Y;
        public double Z;

        public static Point Create(double x, double y, double z)
        {
            return new Point { X = x, Y = y, Z = z };
        }
    }

    public interface ITrimmedCurve
    {
        Point StartPoint { get; }
        Point EndPoint { get; }
    }

    public class CurveSegment : ITrimmedCurve
    {
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }

        public static CurveSegment Create(Point start, Point end)
        {
            return new CurveSegment { StartPoint = start, EndPoint = end };
        }
    }
}

namespace SpaceClaim.Api.V4.Modeler
{
    public class Body
    {
    }
}
