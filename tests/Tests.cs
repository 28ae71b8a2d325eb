/*
 * Runs two checks on CTestBitmapFunctionality.Main and tallies the results: it should write a
 * readable PNG at the fixed path, and it should print an exception when that path can't be
 * written.
 */
using System;
using System.Drawing;
using System.IO;

public class Tests
{
    static int iPassed = 0, iFailed = 0;

    static void Check(string s, Func<bool> t) {
        bool b = false;
        // A check that throws counts as a failure, and the exception is printed.
        try { b = t(); } catch (Exception ex) { Console.WriteLine(ex); }
        if (b) iPassed++; else { iFailed++; Console.WriteLine("FAIL: " + s); }
    }

    public static int Main() {
        string p = "c:\\test.png";
        // Deleting first means the check can only read a file written by this run.
        File.Delete(p);
        Check("the PNG holds dark text on opaque white", () => {
            CTestBitmapFunctionality.Main();
            using (Bitmap m = new Bitmap(p)) {
                bool bDark = false;
                for (int x = 0; x < m.Width; x++)
                    for (int y = 0; y < m.Height; y++)
                        if (m.GetPixel(x, y).GetBrightness() < 0.3) bDark = true;
                // The corner pixel must be exactly opaque white, and at least one pixel must have
                // brightness below 0.3.
                return m.GetPixel(0, 0).ToArgb() == Color.White.ToArgb() && bDark;
            }
        });
        File.Delete(p);
        // A directory at the file's path makes the save fail.
        Directory.CreateDirectory(p);
        TextWriter o = Console.Out;
        StringWriter w = new StringWriter();
        Check("a failed save prints the exception", () => {
            Console.SetOut(w);
            // The finally block restores the console even if Main throws, so the summary line
            // isn't captured.
            try { CTestBitmapFunctionality.Main(); } finally { Console.SetOut(o); }
            return w.ToString().Contains("Exception");
        });
        Directory.Delete(p);
        Console.WriteLine(iPassed + " passed, " + iFailed + " failed");
        // The exit code is the failure count, so it is zero when both checks pass.
        return iFailed;
    }
}
