/*
 * Drives Form2main's indicator reading against the Python script in stubs/scale, which opens a
 * terminal device, prints its path first, and takes new weights on its standard input. Until polls
 * a condition so that tests can wait for frames to arrive and for readings to settle.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    public class ScaleTests
    {
        internal static string Root()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs parent folders from the test output until one contains stubs. That folder
            // then becomes the working folder for the stub processes.
            while (!Directory.Exists(Path.Combine(d, "stubs")))
            {
                d = Path.GetDirectoryName(d.TrimEnd('/'));
            }
            return d;
        }

        // Starts stubs/scale and returns it; its first line is the tty path.
        internal static Process Scale(string args, out string path)
        {
            Process p = Process.Start(new ProcessStartInfo("python3", "stubs/scale/scale.py " + args)
            {
                WorkingDirectory = Root(),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            path = p.StandardOutput.ReadLine();
            return p;
        }

        // Polls until the condition holds (the indicator sends ten frames a second).
        internal static bool Until(Func<bool> ok)
        {
            // Makes up to 150 tries 100 ms apart, about 15 seconds, then returns the result of one
            // last check.
            for (int i = 0; i < 150 && !ok(); i++)
            {
                Thread.Sleep(100);
            }
            return ok();
        }

        [Fact]
        public void Weight_typed_into_the_indicator_comes_back_from_getshuju_and_settles_stable()
        {
            string path;
            Process scale = Scale("--weight 12.34", out path);
            try
            {
                // getshuju returns the reading as the indicator sends it, getshuju2 returns 000000
                // here, and wendingd1 turns true once the reading has stayed steady.
                Form2main main = new Form2main { coms = path, botes = 9600, yibiaoname = "上海耀华XK3190系列2 D2+专用", wending = "3", danshuang = "1" };
                Assert.Equal("12.34", main.getshuju());
                Assert.Equal("000000", main.getshuju2());
                Assert.True(Until(() => main.wendingd1));
                // baocunblg is cleared so the test can see that it is set again only when the
                // weight returns to zero, not while it reads 25.360.
                main.baocunblg = false;

                scale.StandardInput.WriteLine("25.360");
                scale.StandardInput.Flush();
                Assert.True(Until(() => !main.wendingd1));
                Assert.True(Until(() => main.getshuju() == "25.360" && main.wendingd1));
                Assert.Equal(25.36, double.Parse(main.getshuju()));
                Assert.False(main.baocunblg);

                scale.StandardInput.WriteLine("0");
                scale.StandardInput.Flush();
                Assert.True(Until(() => main.getshuju() == "0"));
                Assert.True(main.baocunblg);

                // With the script killed no frames arrive, and getshuju falls back to 000000.
                scale.Kill();
                scale.WaitForExit();
                Assert.True(Until(() => main.getshuju() == "000000"));
            }
            finally
            {
                if (!scale.HasExited)
                {
                    scale.Kill();
                }
            }
        }

        [Fact]
        public void Toledo_frame_gives_sign_and_decimals_from_its_status_words()
        {
            string path;
            Process scale = Scale("--type \"常州托利多XK3124 ind245 ind880\" --weight -0.52", out path);
            try
            {
                Form2main main = new Form2main { coms = "", yibiaoname = "常州托利多XK3124 ind245 ind880" };
                // With an empty port name there is no reading and 000000 is returned. The port is
                // then set on the same object.
                Assert.Equal("000000", main.getshuju());
                main.coms = path;
                // The sign and the two decimals of -0.52 come from the frame's status words, and
                // baocunblg is set for this reading.
                Assert.Equal("-0.52", main.getshuju());
                Assert.True(main.baocunblg);
            }
            finally
            {
                scale.Kill();
            }
        }
    }
}
