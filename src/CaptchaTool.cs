/*
 * Renders a captcha image. generateRandomCode picks a five-character code from a fixed alphabet,
 * and the constructor draws a given code onto a new bitmap over a light-gray confetti hatch, one
 * character per column at a random height. The caller owns the instance and must dispose it, which
 * also disposes the bitmap held in Image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Web.UI
{
    /// <summary>Draws a captcha code, with noise, into a bitmap.</summary>
    public class CaptchaTool : IDisposable
    {
        /// <summary>
        /// generateRandomCode picks each character of the code from this alphabet, each with equal
        /// chance.
        /// </summary>
        private const string Letters = "ABCDEFGHJKLMNPRSTUVYZ23456789";
        /// <summary>
        /// Shared by all instances; generateRandomCode locks on it while it draws characters.
        /// </summary>
        private static readonly Random Random = new Random();

        public CaptchaTool(string code, int width, int height)
        {
            Image = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(Image))
            using (var font = new Font(FontFamily.GenericSansSerif, height / 2f, FontStyle.Bold))
            using (var noise = new HatchBrush(HatchStyle.SmallConfetti, Color.LightGray, Color.White))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillRectangle(noise, 0, 0, width, height);
                // Character i goes at x = i * width / (length + 1) + 10 and at a random y in [0,
                // height / 3). For a width of 120 and five characters, the x positions are 10, 30,
                // 50, 70 and 90.
                for (int i = 0; i < code.Length; i++)
                    graphics.DrawString(code[i].ToString(), font, Brushes.DarkRed, i * width / (code.Length + 1f) + 10, Random.Next(0, height / 3));
            }
        }

        public Bitmap Image { get; private set; }

        public static string generateRandomCode()
        {
            var code = new char[5];
            lock (Random)
            {
                for (int i = 0; i < code.Length; i++)
                    code[i] = Letters[Random.Next(Letters.Length)];
            }
            return new string(code);
        }

        public void Dispose()
        {
            // Disposing the tool releases the bitmap, so callers must finish with Image before
            // they dispose.
            Image.Dispose();
        }
    }
}
