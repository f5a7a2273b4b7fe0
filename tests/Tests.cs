/*
 * Checks two things: the plug-in's test command prints its greeting when run through the stub
 * host, and the XML helpers round-trip an object through a file. It also checks that those helpers
 * throw ArgumentNullException with different ParamName texts for an empty file and for a missing
 * one.
 */
using System;
using System.IO;
using Xml_Functions;
using Xunit;

public class Tests
{
    public class Sample
    {
        public string Name;
    }

    [Fact]
    public void TestCommandGreets()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader("test\n"));
        Program.Main(new[] { typeof(Commands).Assembly.Location });
        Assert.Equal("hello, developer!\n", output.ToString());
    }

    [Fact]
    public void SavedFileLoadsBack()
    {
        FileInfo file = new FileInfo(Path.GetTempFileName());
        // A longer object is saved first so that loading the second, shorter save also proves no
        // tail of the earlier content is left behind.
        new Sample { Name = "a longer name" }.SerializeToFile(file);
        Sample sample = new Sample { Name = "drawing" };
        sample.SerializeToFile(file);
        Assert.Contains("<Name>drawing</Name>", sample.SerializeObjectToString());
        Assert.Equal("drawing", Xml_Handler.DeserializeXMLFileToObject<Sample>(file).Name);
    }

    [Fact]
    public void MissingOrCorruptedFileThrows()
    {
        // GetTempFileName creates an empty file, which covers the corrupted case before Delete
        // covers the missing one.
        FileInfo file = new FileInfo(Path.GetTempFileName());
        Assert.StartsWith("XML file", Assert.Throws<ArgumentNullException>(
            () => Xml_Handler.DeserializeXMLFileToObject<Sample>(file)).ParamName);
        file.Delete();
        Assert.Equal("File not exists", Assert.Throws<ArgumentNullException>(
            () => Xml_Handler.DeserializeXMLFileToObject<Sample>(file)).ParamName);
    }
}
