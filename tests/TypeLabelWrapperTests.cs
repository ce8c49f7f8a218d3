/*
 * Tests TypeLabelWrapper through one helper, which writes no file itself: it sets the printer and
 * offsets, wraps the given label file and passes the wrapper to the test's action inside nested
 * using blocks. Label files are written to temporary paths by LabelFile.
 */
using System;
using System.IO;
using Nokia.CareSuite.Extensions;
using Nokia.CareSuite.TypeLabel;
using Xunit;

public class TypeLabelWrapperTests
{
    private static string LabelFile(string text)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, text);
        return path;
    }

    private static void Print(string labelFile, string printerName, Action<TypeLabelWrapper> print)
    {
        using (var settings = new PrintingSettingsManaged())
        {
            settings.SetPrinterName(printerName);
            settings.SetOffsets(20, 30);
            settings.SetIsHorizontal(true);
            using (var wrapper = new TypeLabelWrapper(labelFile, settings))
                print(wrapper);
        }
    }

    [Fact]
    public void PrintsLabelOnPrinter()
    {
        string labelFile = LabelFile("<Label><Product>RM-123</Product><Serial>0042</Serial></Label>");
        // Dispose is called inside the action and again by the helper's using block, so this test
        // passes only if a second Dispose does not throw.
        Print(labelFile, "Label", wrapper => { wrapper.Print(); wrapper.Print(2); wrapper.Dispose(); });
    }

    [Fact]
    public void FailedPrintThrowsGeneralAndSpecificMessage()
    {
        const string general = "The type label could not be printed. ";
        Action<string, string, string> fails = (labelFile, printerName, message) =>
            Assert.Equal(general + message, Assert.Throws<Exception>(() => Print(labelFile, printerName, wrapper => wrapper.Print())).Message);
        // The expected messages join the fixed general sentence with a specific one, for example
        // "The type label could not be printed. The print failed."
        fails(Path.Combine(Path.GetTempPath(), "missing-label.xml"), "Label", "The label file was not found.");
        fails(LabelFile("<Label><Product>"), "Label", "The label file is not well-formed XML.");
        fails(LabelFile("<Label><Product>RM-123</Product></Label>"), "NoSuchPrinter", "The print failed.");
    }
}
