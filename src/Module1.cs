/*
 * Reads a Wavefront OBJ file, picked in a file dialog or given by path, and adds one design curve
 * to the active window's main part for each distinct polygon edge. A separate method shows help
 * text from an embedded resource, and two helpers copy or reset a NativeHandle through pointers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ATL;
using SpaceClaim.Api.V4;
using SpaceClaim.Api.V4.Geometry;

public static class Module1
{
    /// <summary>
    /// Copies the value that source points to into the location handle points to.
    /// </summary>
    internal static unsafe void CopyHandle(NativeHandle* handle, NativeHandle* source)
    {
        *handle = *source;
    }

    /// <summary>
    /// Overwrites the pointed-to value with its default.
    /// </summary>
    internal static unsafe void DestroyHandle(NativeHandle* handle)
    {
        *handle = new NativeHandle();
    }

    public static void Import()
    {
        OpenFileDialog dialog = new OpenFileDialog { Filter = "Wavefront OBJ files (*.obj)|*.obj" };
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            Import(dialog.FileName);
        }
    }

    public static void Import(string fileName)
    {
        List<Point> vertices = new List<Point>();
        // Each key is the two vertex indices, smaller first, joined by a space, so an edge shared
        // by faces in either direction is drawn once: 2 3 and 3 2 both give "2 3".
        HashSet<string> edges = new HashSet<string>();
        foreach (string line in File.ReadLines(fileName))
        {
            // An empty separator array splits on whitespace, and RemoveEmptyEntries drops the
            // blanks left by repeated spaces.
            string[] words = line.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
            if (line.StartsWith("v "))
            {
                // Coordinates use the invariant culture, so a dot is always the decimal separator.
                vertices.Add(Point.Create(double.Parse(words[1], CultureInfo.InvariantCulture), double.Parse(words[2], CultureInfo.InvariantCulture), double.Parse(words[3], CultureInfo.InvariantCulture)));
            }
            else if (line.StartsWith("f "))
            {
                for (int i = 1; i < words.Length; i++)
                {
                    // Only the part before the first slash is used, so both 2/1 and 1//1 give a
                    // vertex index, which is 1-based in vertices read so far.
                    int start = int.Parse(words[i].Split('/')[0]);
                    // The last corner wraps to words[1], which closes the polygon: f 1 2 3 gives
                    // 1-2, 2-3 and 3-1.
                    int end = int.Parse(words[i + 1 < words.Length ? i + 1 : 1].Split('/')[0]);
                    if (edges.Add(Math.Min(start, end) + " " + Math.Max(start, end)))
                    {
                        DesignCurve.Create(Window.ActiveWindow.Document.MainPart, CurveSegment.Create(vertices[start - 1], vertices[end - 1]));
                    }
                }
            }
        }
    }

    public static void ShowHelp()
    {
        // Help.txt must be embedded under exactly that manifest name, since
        // GetManifestResourceStream returns null otherwise.
        using (StreamReader streamReader = new StreamReader(typeof(Module1).Assembly.GetManifestResourceStream("Help.txt")))
        {
            MessageBox.Show(streamReader.ReadToEnd());
        }
    }
}
