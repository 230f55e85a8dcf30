/*
 * Exercises a barcode engine wrapper through its public calls: the table of barcode kinds, error
 * reporting, default parameter records, text encoding per type, hybrid text, validation, image
 * creation and saving, and parameter strings. Each test opens its own wrapper in a using block and
 * gets a default BARCODEDATA from Defaults. That record is passed by ref so wrapper calls can fill
 * or change it. Failures surface in two ways: some calls return a sentinel value or false, others
 * throw. In most cases checked, GetLastError then gives the reason.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using BarCodeEngine.Wrapper;
using Xunit;

// The barcode engine wrapper (004) on the engine stand-in (stubs/BarCodeEngine).
public class EngineTests
{
    /// <summary>
    /// A fresh record is filled by GetDefaultParameters. A false return fails the test at once, so
    /// callers only ever get a filled record.
    /// </summary>
    static BARCODEDATA Defaults(BarCodeEngineWrapper bce, eBarCodeIDs id)
    {
        var bcd = new BARCODEDATA();
        Assert.True(bce.GetDefaultParameters(ref bcd, id));
        return bcd;
    }

    [Fact]
    public void TableListsEveryIdOnceAndReadsByIndexAndId()
    {
        using (var bce = new BarCodeEngineWrapper())
        {
            bce.SetPasswordV2("app", "any password");
            int count;
            bce.LoadBarCodesInfo(out count);
            // Expected ids are every enum value except the bid_Unknown and bid_END markers. Each
            // row must remove exactly one of them, so a duplicate or missing id fails.
            var ids = Enum.GetValues(typeof(eBarCodeIDs)).Cast<eBarCodeIDs>()
                .Where(i => i != eBarCodeIDs.bid_Unknown && i != eBarCodeIDs.bid_END).ToList();
            Assert.Equal(ids.Count, count);
            var names = new HashSet<string>();
            for (int i = 0; i < count; i++)
            {
                bool active;
                BARCODEINFO bi = bce.GetBarCodeInfo(i, out active);
                Assert.False(active); // no licence key: nothing is activated
                // HashSet.Add returns false on a repeat, so names must be unique too.
                Assert.True(names.Add(bi.m_szBarCodeName));
                Assert.True(ids.Remove(bi.m_nBarCodeID));
                // Lookups by id must agree with the row read by index.
                Assert.Equal(bce.GetBarCodeTypeFromID(bi.m_nBarCodeID), bi.m_nBarCodeType);
                Assert.Equal(bi.m_szBarCodeName, bce.GetBarCodeInfoFromID(bi.m_nBarCodeID, out active).m_szBarCodeName);
            }
            Assert.Empty(ids);
        }
    }

    [Fact]
    public void UnknownIdAndIndexOutOfRangeAreReported()
    {
        using (var bce = new BarCodeEngineWrapper())
        {
            int count;
            bce.LoadBarCodesInfo(out count);
            // Index count is one past the last row, so the call throws and sets
            // erc_TableIndexOutOfRange.
            Assert.ThrowsAny<Exception>(() => bce.GetBarCodeInfo(count));
            Assert.Equal(eBCE_ErrorCodes.erc_TableIndexOutOfRange, bce.GetLastError());
            // GetBarCodeTypeFromID reports an id missing from the table by returning bct_Unknown
            // instead of throwing, and it still sets the error code.
            Assert.Equal(eBarCodeTypes.bct_Unknown, bce.GetBarCodeTypeFromID((eBarCodeIDs)20));
            Assert.Equal(eBCE_ErrorCodes.erc_UnknowBarcodeID, bce.GetLastError());
            var bcd = new BARCODEDATA();
            // Assert.Throws needs exactly System.Exception here, carrying the message
            // BarcodeTypeException.
            var e = Assert.Throws<Exception>(() => bce.GetDefaultParameters(ref bcd, eBarCodeIDs.bid_END));
            Assert.Equal("BarcodeTypeException", e.Message);
            Assert.ThrowsAny<Exception>(() => bce.GetBarCodeInfoFromID(eBarCodeIDs.bid_Unknown));
            Assert.Equal(eBCE_ErrorCodes.erc_UnknowBarcodeID, bce.GetLastError());
        }
    }

    [Fact]
    public void DefaultsFillTheRecordOfTheType()
    {
        using (var bce = new BarCodeEngineWrapper())
        {
            // Code128B belongs to the 4W type, so its defaults live in the m_4w sub-record, with
            // the id and type written into it.
            BARCODEDATA bcd = Defaults(bce, eBarCodeIDs.bid_Code128B);
            Assert.Equal(eBarCodeTypes.bct_4W, bcd.CurrentBarcodeType);
            Assert.Equal(eBarCodeIDs.bid_Code128B, bcd.m_4w.m_mbcp.m_nBarCodeID);
            Assert.Equal(eBarCodeTypes.bct_4W, bcd.m_4w.m_mbcp.m_nBarCodeType);
            // The default text is the table's static example for that id.
            Assert.Equal(bce.GetBarCodeInfoFromID(eBarCodeIDs.bid_Code128B).m_szBarCodeExampleStatic, bce.GetEncodingText(bcd));
            Assert.True(bcd.mbcp.m_nPrinterResolution > 0);
            Assert.True(bcd.m_4w.m_2W4W.m_dHeight > 0);
        }
    }

    [Theory]
    [InlineData(eBarCodeIDs.bid_Code128B, 8)]  // system code page (UTF-8 here)
    [InlineData(eBarCodeIDs.bid_DM, 8)]        // UTF-8 per character
    [InlineData(eBarCodeIDs.bid_QRCode, 16)]   // each UTF-8 byte as 00 XX
    public void TextToEncodeRoundTripsInItsByteLayout(eBarCodeIDs id, int length)
    {
        using (var bce = new BarCodeEngineWrapper())
        {
            BARCODEDATA bcd = Defaults(bce, id);
            bce.SetEncodingText(ref bcd, "AB é€");
            // m_nTextLength counts bytes. A, B and the space take one each, é two and € three, 8
            // in all; the QR layout doubles each byte, giving 16.
            Assert.Equal(length, bcd.mbcp.m_nTextLength);
            Assert.Equal("AB é€", bce.GetEncodingText(bcd));
            if (id == eBarCodeIDs.bid_QRCode)
                Assert.Equal(new byte[] { 0, 0x41, 0, 0x42 }, bcd.mbcp.m_szText.Take(4).ToArray());
            // The buffer holds 14180 bytes whatever the layout. Both 14181 one-byte characters and
            // the 28362 bytes of the QR layout are cut to 14180.
            bce.SetEncodingText(ref bcd, new string('x', 14181)); // clipped to the buffer
            Assert.Equal(14180, bcd.mbcp.m_nTextLength);
        }
    }

    [Fact]
    public void HybridTextOnlyForAztecMesasEanUccAndRss()
    {
        using (var bce = new BarCodeEngineWrapper())
        {
            foreach (var id in new[] { eBarCodeIDs.bid_AztecMesas, eBarCodeIDs.bid_EAN_UCC, eBarCodeIDs.bid_RSS })
            {
                BARCODEDATA bcd = Defaults(bce, id);
                // These three types start with non-empty hybrid text and keep what is set, and an
                // image can still be built from them.
                Assert.NotEqual("", bce.GetEncodingTextHybrid(bcd));
                bce.SetEncodingTextHybrid(ref bcd, "0123456789");
                Assert.Equal("0123456789", bce.GetEncodingTextHybrid(bcd));
                Assert.NotNull(bce.CreateBarCodeImage(ref bcd, eBCE_GraphicOutFormats.of_BMP));
            }
            BARCODEDATA c128 = Defaults(bce, eBarCodeIDs.bid_Code128B);
            // For a type without hybrid text, the setter is ignored and the getter gives an empty
            // string.
            bce.SetEncodingTextHybrid(ref c128, "ignored");
            Assert.Equal("", bce.GetEncodingTextHybrid(c128));
        }
    }

    [Fact]
    public void ValidationReportsTheEngineError()
    {
        using (var bce = new BarCodeEngineWrapper())
        {
            BARCODEDATA bcd = Defaults(bce, eBarCodeIDs.bid_Code128C);
            // The default Code128C text passes. Each bad text must then fail with its own error:
            // an empty string, a letter, and 81 digits, which is over the length limit.
            Assert.True(bce.IsStringValid(ref bcd));
            var cases = new[] { Tuple.Create("", eBCE_ErrorCodes.erc_StringIsEmpty),
                Tuple.Create("12a4", eBCE_ErrorCodes.erc_InvalidCharacter),
                Tuple.Create(new string('1', 81), eBCE_ErrorCodes.erc_StringIsToLong) };
            foreach (var c in cases)
            {
                bce.SetEncodingText(ref bcd, c.Item1);
                Assert.False(bce.IsStringValid(ref bcd));
                Assert.Equal(c.Item2, bce.GetLastError());
            }
            bce.SetEncodingText(ref bcd, "12a4");
            // Validation is off by default, so an invalid text still yields an image. Once
            // validation is enabled, creation returns null and sets the validation error.
            Assert.NotNull(bce.CreateBarCodeImage(ref bcd, eBCE_GraphicOutFormats.of_BMP));
            bce.EnableValidation(true);
            Assert.Null(bce.CreateBarCodeImage(ref bcd, eBCE_GraphicOutFormats.of_BMP));
            Assert.Equal(eBCE_ErrorCodes.erc_InvalidCharacter, bce.GetLastError());
        }
    }

    [Fact]
    public void ImageIsOfTheRecordsSizeAndSavesToAFile()
    {
        using (var bce = new BarCodeEngineWrapper())
        {
            BARCODEDATA bcd = Defaults(bce, eBarCodeIDs.bid_Code128B);
            Size one;
            using (Image img = bce.CreateBarCodeImage(ref bcd, eBCE_GraphicOutFormats.of_AutoDetect))
                one = img.Size;
            // The record is read after the ref call, so the image must match the dot sizes it
            // holds at that point. CalculateSizes must give the same pair.
            Assert.Equal(new Size(bcd.mbcp.m_nWidthInDots, bcd.mbcp.m_nHeightInDots), one);
            int w = 0, h = 0;
            Assert.True(bce.CalculateSizes(ref bcd, ref w, ref h));
            Assert.Equal(one, new Size(w, h));

            BARCODEDATA qr = Defaults(bce, eBarCodeIDs.bid_QRCode);
            // CreateBarCode returns a handle that SaveImage writes to a BMP file. The file read
            // back has the record's dot size.
            IntPtr handle = bce.CreateBarCode(ref qr);
            string file = Path.Combine(Path.GetTempPath(), "EngineTests-qr.bmp");
            Assert.True(bce.SaveImage(handle, 0, 0, eBCE_GraphicOutFormats.of_BMP, IntPtr.Zero, file));
            using (Image img = Image.FromFile(file))
                Assert.Equal(new Size(qr.mbcp.m_nWidthInDots, qr.mbcp.m_nHeightInDots), img.Size);
            // The file has a fixed name in the temp folder and is deleted once read.
            File.Delete(file);
        }
    }

    [Fact]
    public void ParametersStringReadsBackTheSameRecord()
    {
        using (var bce = new BarCodeEngineWrapper())
        {
            BARCODEDATA bcd = Defaults(bce, eBarCodeIDs.bid_EAN_UCC);
            bce.SetEncodingText(ref bcd, "(21)98765");
            string saved = "";
            Assert.True(bce.SaveBCParametersToString(ref bcd, ref saved));
            var back = new BARCODEDATA();
            // Reading the saved string into an empty record restores the type and text. Half of
            // the string is rejected with erc_ErrSaveBarcodeParameters.
            Assert.True(bce.ReadBCParametersFromString(ref back, saved));
            Assert.Equal(eBarCodeTypes.bct_EAN_UCC, back.CurrentBarcodeType);
            Assert.Equal("(21)98765", bce.GetEncodingText(back));
            Assert.False(bce.ReadBCParametersFromString(ref back, saved.Substring(0, saved.Length / 2)));
            Assert.Equal(eBCE_ErrorCodes.erc_ErrSaveBarcodeParameters, bce.GetLastError());
        }
    }
}
