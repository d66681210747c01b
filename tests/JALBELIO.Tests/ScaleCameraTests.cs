using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
                Form2main main = new Form2main { coms = path, botes = 9600, yibiaoname = "上海耀华XK3190系列2 D2+专用", wending = "3", danshuang = "1" };
                Assert.Equal("12.34", main.getshuju());
                Assert.Equal("000000", main.getshuju2());
                Assert.True(Until(() => main.wendingd1));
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
                Assert.Equal("000000", main.getshuju());
                main.coms = path;
                Assert.Equal("-0.52", main.getshuju());
                Assert.True(main.baocunblg);
            }
            finally
            {
                scale.Kill();
            }
        }
    }

    public class CameraTests : IClassFixture<SqlServerFixture>
    {
        readonly SqlServerFixture sql;
        public CameraTests(SqlServerFixture sql) { this.sql = sql; }

        [Fact]
        public void Snapshots_of_both_kinds_are_stored_in_tupian_and_read_back_by_serial()
        {
            shujukuDAL dal = new shujukuDAL();
            dal.creatDatabase(sql.Server, "sa", SqlServerFixture.Password);
            dal.CreatTable(sql.Connection("db1"));
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process camera = Process.Start(new ProcessStartInfo("mono", "stubs/camera/bin/Debug/net48/Camera.exe " + port + " 800x600")
            {
                WorkingDirectory = ScaleTests.Root(),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string dir = Path.Combine(Path.GetTempPath(), "tupian" + Guid.NewGuid().ToString("N"));
            try
            {
                camera.StandardOutput.ReadLine();
                Form2main main = new Form2main { SQL = sql.Connection("db1"), shipin = "1", lushu = "2", yingpanip = "127.0.0.1:" + port, tongdao1 = 1, tongdao2 = 2, tupianduanfile = dir };
                string riqi = DateTime.Now.ToString("yyyy-MM-dd"), serial = riqi + " 0000012";
                string linshi = Path.Combine(dir, "linshi", riqi), zhuapai = Path.Combine(dir, "zhuapai", riqi);
                string[] names = { "pi1", "pi2", "mao1", "mao2" };
                // tare pass, then gross pass, each copied to zhuapai and stored as the weighing forms do
                main.zhuatupian("pi", serial, "鲁A12345", "15.32", "J1");
                main.zhuatupian("mao", serial, "鲁A12345", "40.10", "J1");
                foreach (string name in names)
                {
                    File.Copy(Path.Combine(linshi, serial + name + ".JPG"), Path.Combine(zhuapai, serial + name + ".JPG"));
                }
                Assert.False(File.Exists(Path.Combine(linshi, serial + "pi3.JPG")));
                main.imgToDB(serial, dir + "\\zhuapai\\" + riqi, "pi", "insert");
                main.imgToDB(serial, dir + "\\zhuapai\\" + riqi, "mao", "update");
                Assert.Equal(1, Convert.ToInt32(AccessHelper.ExecuteScalar(main.SQL, "select count(*) from tupian")));

                byte[][] saved = Array.ConvertAll(names, n => File.ReadAllBytes(Path.Combine(zhuapai, serial + n + ".JPG")));
                Directory.Delete(zhuapai, true);
                main.diaoqutupian(serial, "pi");
                main.diaoqutupian(serial, "mao");
                for (int i = 0; i < names.Length; i++)
                {
                    string back = Path.Combine(zhuapai, serial + names[i] + ".JPG");
                    Assert.Equal(saved[i], File.ReadAllBytes(back));
                    using (Image tu = Image.FromFile(back))
                    {
                        Assert.Equal(new Size(800, 600), tu.Size);
                    }
                }
                Assert.False(File.Exists(Path.Combine(zhuapai, serial + "pi3.JPG")));
            }
            finally
            {
                camera.Kill();
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
