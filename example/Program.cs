// Prints a label file: Example.exe LABELFILE PRINTER [COPIES]
using System;
using Nokia.CareSuite.Extensions;
using Nokia.CareSuite.TypeLabel;

public static class Program
{
    /// <summary>
    /// args[0] names the label file, args[1] the printer and the optional args[2] the copy count;
    /// it returns 1 when printing fails.
    /// </summary>
    public static int Main(string[] args)
    {
        using (var settings = new PrintingSettingsManaged())
        {
            settings.SetPrinterName(args[1]);
            settings.SetOffsets(20, 20);
            settings.SetIsHorizontal(true);
            using (var wrapper = new TypeLabelWrapper(args[0], settings))
            {
                try
                {
                    // A copy count that is not an integer makes int.Parse throw, and the catch
                    // below reports that the same way as a print failure.
                    if (args.Length > 2)
                        wrapper.Print(int.Parse(args[2]));
                    else
                        wrapper.Print();
                }
                catch (Exception exception)
                {
                    Console.Error.WriteLine(exception.Message);
                    return 1;
                }
            }
        }
        return 0;
    }
}
