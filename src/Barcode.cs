using System.Linq;
using SkiaSharp;

namespace NetBarcode;

public enum Type { Code39, Code39E }

public class Barcode(string data, Type type = Type.Code39E)
{
    // Code 39 characters, then start/stop; per character, its 3 wide elements of 9.
    const string Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";
    const string Wide = "346038238023348034234368036236058258025458045245568056256456078278"
        + "027478047247678067267467018128012148014124168016126135137157357146";

    public bool ShowLabel { get; set; }

    // Code 39 Extended, ASCII in rows of 32; the first 39 Chars stand for themselves.
    static string Extend(char c) => Chars.IndexOf(c, 0, 39) >= 0 ? c + ""
        : c % 32 is 0 or > 26 ? "%" + "UABCDE FGHIJVKLMNOWPQRST"[c / 32 * 6 + c % 32 % 26]
        : "$/ +"[c / 32] + "" + (char)(64 + c % 32);

    public SKBitmap GetImage()
    {
        var text = type == Type.Code39 ? data : string.Concat(data.Select(Extend));
        var bmp = new SKBitmap(102 + 32 * text.Length, ShowLabel ? 110 : 90);
        using var canvas = new SKCanvas(bmp);
        var paint = new SKPaint();
        canvas.Clear(SKColors.White);
        var x = 20;
        foreach (var code in text.Select(c => Chars.IndexOf(c, 0, 43)).Prepend(43).Append(43))
            // Bar first, 2 px narrow, 6 px wide; a tenth, narrow space parts characters.
            for (var e = 0; e < 10; e++)
            {
                var w = Wide.IndexOf((char)(48 + e), code * 3, 3) < 0 ? 2 : 6;
                if (e % 2 == 0) canvas.DrawRect(x, 10, w, 70, paint);
                x += w;
            }
        if (ShowLabel) canvas.DrawText(data, bmp.Width / 2f, 100, SKTextAlign.Center, new SKFont(), paint);
        return bmp;
    }
}
