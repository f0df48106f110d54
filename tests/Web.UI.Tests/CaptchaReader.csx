// Reads the code of a captcha image (the file in CAPTCHA_FILE) as a person would, by comparing each
// letter's place with every letter the site may draw there, drawn in the same font.
LoadAssembly("System.Drawing");
using System.Drawing;
var image = new Bitmap(Environment.GetEnvironmentVariable("CAPTCHA_FILE"));
Func<Color, bool> ink = c => c.R > 80 && c.R - c.G > 60 && c.R - c.B > 60;
string letters = "ABCDEFGHJKLMNPRSTUVYZ23456789", code = "";
var font = new Font(FontFamily.GenericSansSerif, image.Height / 2f, FontStyle.Bold);
for (int i = 0; i < 5; i++) {
    int left = (int)(i * image.Width / 6f + 10), best = int.MaxValue; char found = '?';
    foreach (char letter in letters)
        for (int y = 0; y < image.Height / 3; y++) {
            var glyph = new Bitmap(image.Width, image.Height);
            using (var g = Graphics.FromImage(glyph)) {
                g.Clear(Color.White);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawString(letter.ToString(), font, Brushes.DarkRed, left, y);
            }
            int miss = 0;
            for (int px = left; px < Math.Min(left + 45, image.Width); px++)
                for (int py = 0; py < image.Height; py++)
                    if (ink(image.GetPixel(px, py)) != ink(glyph.GetPixel(px, py))) miss++;
            glyph.Dispose();
            if (miss < best) { best = miss; found = letter; }
        }
    code += found;
}
Console.WriteLine(code);
