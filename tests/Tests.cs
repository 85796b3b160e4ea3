/*
 * Tests the add-in against the stub host: each of the four commands is registered with an image
 * and named in the ribbon XML, and importing two faces that share an edge prints each edge once.
 */
using System;
using System.IO;
using OBDEDEX.OBJImport;
using SpaceClaim.Api.V4;
using Xunit;

public class Tests
{
    [Fact]
    public void RibbonHoldsTheFourCommands()
    {
        AddIn addIn = new AddIn();
        addIn.Connect();
        addIn.Initialize();
        string ribbon = addIn.GetCustomUI();
        foreach (string name in new string[] { "OBJImport.Import", "OBJImport.Help", "OBJImport.Register", "OBJImport.About" })
        {
            Assert.NotNull(Command.All[name].Image);
            Assert.Contains(name, ribbon);
        }
    }

    [Fact]
    public void ImportMakesEachEdgeOnce()
    {
        string fileName = Path.GetTempFileName();
        // Faces 1 2 3 and 2 4 3 give edges 1-2, 2-3, 3-1, 2-4 and 4-3; their 3-2 repeats 2-3, so
        // five lines are expected.
        File.WriteAllText(fileName, "v 0 0 0\nv 2 0 0\nv 0 2 0\nv 2 2 0\nvn 0 0 1\nf 1//1 2//1 3//1\nf 2/1 4/1 3/1\n");
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Module1.Import(fileName);
        Assert.Equal("(0 0 0) (2 0 0)\n(2 0 0) (0 2 0)\n(0 2 0) (0 0 0)\n(2 0 0) (2 2 0)\n(2 2 0) (0 2 0)\n", output.ToString());
    }
}
