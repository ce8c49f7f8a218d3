// Stand-in for the native type label composer library, which cannot be had here: only the
// members that TypeLabelWrapper calls. It reads the label file and prints it for real.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using Nokia.CareSuite.Extensions;

public struct ITypeLabelComposer
{
    public enum StatusCode { eOk, eCallEPCManager, eInitExtFilerError, eUnknown }

    internal IntPtr m_labelFile;
    internal IntPtr m_settings;

    public StatusCode Print(int copies)
    {
        var settings = (PrintingSettingsManaged)GCHandle.FromIntPtr(m_settings).Target;
        var label = new XmlDocument();
        try
        {
            label.Load((string)GCHandle.FromIntPtr(m_labelFile).Target);
        }
        catch (IOException)
        {
            return StatusCode.eCallEPCManager;
        }
        catch (XmlException)
        {
            return StatusCode.eInitExtFilerError;
        }
        try
        {
            var document = new PrintDocument();
            document.PrinterSettings.PrinterName = settings.GetPrinterName();
            if (settings.GetPageSettings() != null)
                document.DefaultPageSettings = (PageSettings)settings.GetPageSettings().Clone();
            document.DefaultPageSettings.Landscape = settings.GetIsHorizontal();
            int printed = 0;
            document.PrintPage += (sender, e) =>
            {
                using (var font = new Font(FontFamily.GenericSansSerif, 12))
                {
                    float y = settings.GetOffsetY();
                    foreach (XmlElement field in label.DocumentElement.SelectNodes("*"))
                    {
                        e.Graphics.DrawString(field.Name + " " + field.InnerText, font, Brushes.Black, settings.GetOffsetX(), y);
                        y += font.GetHeight(e.Graphics);
                    }
                }
                e.HasMorePages = ++printed < copies;
            };
            document.Print();
        }
        catch (Exception)
        {
            return StatusCode.eUnknown;
        }
        return StatusCode.eOk;
    }
}

public static unsafe class TypeLabelComposerModule
{
    public static ITypeLabelComposer* CreateTypeLabelComposer(string labelFile, PrintingSettingsManaged settings)
    {
        var composer = (ITypeLabelComposer*)Marshal.AllocHGlobal(sizeof(ITypeLabelComposer));
        composer->m_labelFile = GCHandle.ToIntPtr(GCHandle.Alloc(labelFile));
        composer->m_settings = GCHandle.ToIntPtr(GCHandle.Alloc(settings));
        return composer;
    }

    public static void DeleteTypeLabelComposer(ITypeLabelComposer* composer)
    {
        GCHandle.FromIntPtr(composer->m_labelFile).Free();
        GCHandle.FromIntPtr(composer->m_settings).Free();
        Marshal.FreeHGlobal((IntPtr)composer);
    }
}
