using Xunit;

namespace NetBarcode.Tests;

/// <summary>
/// Smoke tests only: each passes when rendering completes without an exception; image contents are
/// never checked.
/// </summary>
public class BarcodeTests
{
    [Fact]
    public void GetImage()
    {
        var barcode = new Barcode("hello world");

        var bmp = barcode.GetImage();

        // Fails if throws an exception.
    }

    [Fact]
    public void GetImage_WithLabel()
    {
        var barcode = new Barcode("0123456");
        // Label rendering is a separate path from the bare barcode.
        barcode.ShowLabel = true;

        var bmp = barcode.GetImage();

        // Fails if throws an exception.
    }

    [Fact]
    public void Code39()
    {
        // Same input as Code39E, so the two encodings are exercised on identical text including
        // '/', '-' and '+'.
        var barcode = new Barcode("MF1234/ADE-ABC+", Type.Code39);

        var bmp = barcode.GetImage();

        // Fails if throws an exception.
    }

    [Fact]
    public void Code39E()
    {
        var barcode = new Barcode("MF1234/ADE-ABC+", Type.Code39E);

        var bmp = barcode.GetImage();

        // Fails if throws an exception.
    }
}
