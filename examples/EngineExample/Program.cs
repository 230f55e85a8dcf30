using System;
using System.Drawing;
using System.Drawing.Imaging;
using BarCodeEngine.Wrapper;

// The calling program's part: makes one barcode through BarCodeEngineWrapper and writes its image.
// Usage: EngineExample.exe <barcode ID name, e.g. bid_Code128B> <text> <image file>
class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.WriteLine("usage: EngineExample.exe <bid_...> <text> <image file>");
            // Exit codes: 2 for bad usage, 1 for a failed engine call, 0 for success.
            return 2;
        }
        // Enum.Parse is case-sensitive and throws for an unknown name instead of returning an exit
        // code.
        eBarCodeIDs id = (eBarCodeIDs)Enum.Parse(typeof(eBarCodeIDs), args[0]);
        using (var bce = new BarCodeEngineWrapper())
        {
            int count;
            bce.LoadBarCodesInfo(out count);
            bce.EnableValidation(true);
            BARCODEDATA bcd = new BARCODEDATA();
            if (!bce.GetDefaultParameters(ref bcd, id))
                return Fail(bce, "GetDefaultParameters");
            Console.WriteLine("{0} ({1}), default text \"{2}\"", bce.GetBarCodeInfoFromID(id).m_szBarCodeName,
                bcd.CurrentBarcodeType, bce.GetEncodingText(bcd));
            // Validation was enabled above, so the new text is checked before any image is made.
            bce.SetEncodingText(ref bcd, args[1]);
            if (!bce.IsStringValid(ref bcd))
                return Fail(bce, "IsStringValid");
            using (Image image = bce.CreateBarCodeImage(ref bcd, eBCE_GraphicOutFormats.of_BMP))
            {
                if (image == null)
                    return Fail(bce, "CreateBarCodeImage");
                image.Save(args[2], ImageFormat.Bmp);
                Console.WriteLine("{0}: {1} x {2} dots at {3} dpi", args[2], bcd.mbcp.m_nWidthInDots,
                    bcd.mbcp.m_nHeightInDots, bcd.mbcp.m_nPrinterResolution);
            }
            // The parameters are saved to a string and read into a fresh BARCODEDATA. The ID and
            // text printed afterwards should match the input.
            string saved = "";
            if (!bce.SaveBCParametersToString(ref bcd, ref saved))
                return Fail(bce, "SaveBCParametersToString");
            Console.WriteLine("parameters: " + saved);
            BARCODEDATA back = new BARCODEDATA();
            if (!bce.ReadBCParametersFromString(ref back, saved))
                return Fail(bce, "ReadBCParametersFromString");
            Console.WriteLine("read back: {0}, text \"{1}\"", back.mbcp.m_nBarCodeID, bce.GetEncodingText(back));
        }
        return 0;
    }

    static int Fail(BarCodeEngineWrapper bce, string call)
    {
        // The engine's last error text is printed with the name of the call that failed.
        Console.WriteLine("{0} failed: {1}", call, bce.GetLastError());
        return 1;
    }
}
