/*
 * Makes sure a fixed set of runtime files exists beside the executable and fetches any that are
 * missing over HTTP. The set covers native DLLs, PortParams .Pam files, ico and img images,
 * lingyin .wav clips and three device folders under help. zhixing is the entry point: it runs
 * checkdll, which returns false if any tested file or folder is absent, then pings a public host
 * and, if that answers, starts xiazai on a background thread. xiazai goes through its list in a
 * fixed order and calls DownloadFile for each missing path. The methods share no fields, only the
 * files under Application.StartupPath.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.IO;
using System.Net.NetworkInformation;
namespace JALBELIO
{
    /// <summary>
    /// Holds no fields, so instances carry no state; every answer comes from what exists under
    /// Application.StartupPath at the moment each existence test runs.
    /// </summary>
    class checkDownload
    {
        /// <summary>
        /// Runs one check-and-repair pass. sss only decides whether the user is warned first: the
        /// prompt appears only when it equals "111", and any other value, null included, skips the
        /// prompt but still downloads. The method returns as soon as the downloader thread starts,
        /// not when the files are in place, so callers cannot assume the files exist afterwards.
        /// Every exception, including one from checkdll or the message boxes, is swallowed by the
        /// outer catch.
        /// </summary>
        public void zhixing(string sss)
        {
            try
            {
                // checkdll tests every path and returns false if even one is missing. When it
                // returns true nothing is downloaded, so a file that checkdll does not test is
                // only fetched when some other tested file is absent.
                bool rs = checkdll();
                if (rs == false)
                {
                    // DownloadFile opens its target with FileStream, which cannot create a missing
                    // parent folder, so HCNetSDKCom has to exist before the thread writes into it.
                    // checkdll has already tried to create this folder, so this is a second
                    // attempt at the same folder.
                    if (System.IO.Directory.Exists(Application.StartupPath.ToString() + "\\HCNetSDKCom\\") == false)
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath.ToString() + "\\HCNetSDKCom\\");
                    }
                    if (sss == "111")
                    {
                        // The box is modal, so the ping and the download start only after the user
                        // closes it; with sss other than "111" the download starts without any
                        // prompt.
                        MessageBox.Show("检测到当前程序缺少运行必需的相关文件!点确认后将自动下载补充完整!!!!", "重要提示!大约需要3分钟");
                    }
                    try
                    {
                        // Reachability is judged by a single ping to this public host, not to the
                        // server that serves the files.
                        string strIP = "www.baidu.com";
                        Ping pingSender = new Ping();
                        PingOptions options = new PingOptions();
                        // Use the default Ttl value which is 128,
                        // but change the fragmentation behavior.
                        options.DontFragment = true;
                        // The payload is 13 ASCII characters, so each echo carries 13 data bytes;
                        // the content only fills the packet.
                        string data1 = "sendData:good";
                        byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(data1);
                        // The timeout is in milliseconds: a reply slower than 120 ms comes back
                        // with status TimedOut and is handled as no network, even when the link
                        // works.
                        int timeout = 120;
                        // A name-resolution or socket failure throws PingException instead of
                        // returning a status. That exception lands in the empty catch below, so
                        // the user then gets neither a download nor the failure message.
                        PingReply reply = pingSender.Send(strIP, timeout, buffer1);
                        if (reply.Status == IPStatus.Success)
                        {

                            // Running xiazai on its own thread keeps the many sequential transfers
                            // off the calling thread, which returns at once.
                            Thread mythread1 = new System.Threading.Thread(new System.Threading.ThreadStart(xiazai));
                            // A background thread does not keep the process alive. If the
                            // application exits during a transfer, the thread stops and the file
                            // being written keeps whatever length it had reached.
                            mythread1.IsBackground = true;
                            // Each zhixing call that reaches this point starts one more thread of
                            // its own; nothing here tracks a thread that is still running.
                            mythread1.Start();
                        }
                        else
                        {
                            // Shown only when the ping returned a status other than Success, for
                            // example TimedOut. Nothing is downloaded, and the next zhixing call
                            // repeats the whole check.
                            MessageBox.Show("网络不通畅!请检查网络!更新文件失败!", "提示!无法访问互联网!");
                        }
                    }
                    catch (System.Exception msg)
                    {
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Streams the body of URL into filename with a plain GET and overwrites any existing file.
        /// Every exception is caught here and discarded, so it never throws to callers; a missing
        /// or short file is the only sign of failure. The parent folder of filename must already
        /// exist because FileStream does not create folders. Of the folders used, this class
        /// creates only HCNetSDKCom and the three help subfolders.
        /// </summary>
        private void DownloadFile(string URL, string filename)
        {
            try
            {
                // Create builds a request for the URL's scheme; with no method set, HttpWebRequest
                // sends a GET.
                System.Net.HttpWebRequest Myrq = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(URL);
                // GetResponse throws WebException on connection failure and on error statuses such
                // as 404. That happens before the FileStream is opened, so a refused request
                // creates no file at all.
                System.Net.HttpWebResponse myrp = (System.Net.HttpWebResponse)Myrq.GetResponse();
                // ContentLength is -1 when the server sends no length. It never decides when the
                // loop stops; only the end of the response stream does.
                long totalBytes = myrp.ContentLength;
                System.IO.Stream st = myrp.GetResponseStream();
                // FileMode.Create truncates an existing file or makes a new one. From here on, a
                // failure in the middle of a transfer leaves a partial file, and the File.Exists
                // tests in checkdll and xiazai count that file as present.
                System.IO.Stream so = new System.IO.FileStream(filename, System.IO.FileMode.Create);
                long totalDownloadedByte = 0;
                // Chunks of 1024 bytes. For example, a 2500-byte body is read as 1024, 1024 and
                // 452 bytes; the next Read returns 0, the loop ends, and totalDownloadedByte is
                // 2500.
                byte[] by = new byte[1024];
                // The first read happens before the loop and the next one at the end of each pass,
                // so osize always holds the size of the chunk about to be written. Read can return
                // fewer than 1024 bytes before the end, which is why only osize bytes are written.
                int osize = st.Read(by, 0, by.Length);
                while (osize > 0)
                {
                    // Running total of bytes received. It is a long, so bodies over 2 GB do not
                    // overflow it.
                    totalDownloadedByte = osize + totalDownloadedByte;
                    Application.DoEvents();
                    so.Write(by, 0, osize);
                    // A return value of 0 means the server closed the body, and that is the only
                    // way the loop ends.
                    osize = st.Read(by, 0, by.Length);
                    float Percent = (float)totalDownloadedByte / (float)totalBytes;

                }
                // Closing the file stream flushes the last buffered bytes to disk, so the file has
                // its full length only after this line.
                so.Close();
                st.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Pairs each local path with a URL and downloads only paths that do not exist yet.
        /// Existing files are never replaced or compared, so an outdated copy stays. Each file
        /// succeeds or fails on its own: DownloadFile swallows its errors and each call also sits
        /// in its own try, so one failure never stops the rest. Order matters only for
        /// HCNetSDK111.dll before PlayCtrl.dll, and for the help folders, which are created before
        /// their files are fetched.
        /// </summary>
        void xiazai()
        {
            // The local and remote names differ: the server holds this data under a .dll name
            // without the spaces, and it is saved under the .Pam name that checkdll tests. The
            // PortParams folder must already exist, or the write fails without a trace.
            string strPath = Application.StartupPath + "\\PortParams\\上海耀华XK3190系列2 D2+专用.Pam";
            if (System.IO.File.Exists(strPath) == false)
            {
                string URL = "http://files.scale-updates.example/PortParams/上海耀华XK3190系列2D2jia专用.dll";
                try
                {
                    // The file is saved under strPath whatever extension the URL has; only the
                    // local name is ever tested.
                    DownloadFile(URL, strPath);

                }
                catch { ; }
            }
            // PlayCtrl.dll is fetched only inside this branch. It is downloaded only when
            // HCNetSDK111.dll was missing, and then without an existence test, so it replaces any
            // PlayCtrl.dll already present. checkdll never tests PlayCtrl.dll itself.
            string strPath2 = Application.StartupPath + "\\HCNetSDK111.dll";
            if (System.IO.File.Exists(strPath2) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDK111.dll";
                try
                {
                    DownloadFile(URL, strPath2);

                    // The nested try keeps the PlayCtrl step apart from the HCNetSDK111 step;
                    // PlayCtrl is attempted even when the HCNetSDK111 transfer failed, because
                    // DownloadFile does not report failure.
                    try
                    {
                        string strPath3a = Application.StartupPath + "\\PlayCtrl.dll";
                        string URL2 = "http://files.scale-updates.example/dll/PlayCtrl.dll";
                        DownloadFile(URL2, strPath3a);
                    }
                    catch
                    {

                    }
                }
                catch { ; }
            }
            //------------------------------------------------------------------
            //问题部分优化
            //只打包了HCNetSDK111的动态库进来，其它的都没有打包， 这导致客户端没有下载与上面版本匹配的运行库文件，
            //结果就导致问题后续出现
            //超时，客户端不能上传数据到服务器，总是报 Host无法连接这类问题
            //修正时间：2013.07.26
            //------------------------------------------------------------------
            string strPath25 = Application.StartupPath + "\\HCCore.dll";
            // The entries from HCCore through SystemTransform match the list checkdll tests one
            // for one. Adding a file to one method and not the other either leaves it unfetched or
            // makes every start run the downloader.
            if (System.IO.File.Exists(strPath25) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCCore.dll";
                try
                {
                    DownloadFile(URL, strPath25);
                }
                catch { ; }
            }
            // Like HCCore.dll, this file sits directly beside the executable, not in HCNetSDKCom.
            string strPath26 = Application.StartupPath + "\\SuperRender.dll";
            if (System.IO.File.Exists(strPath26) == false)
            {
                string URL = "http://files.scale-updates.example/dll/SuperRender.dll";
                try
                {
                    DownloadFile(URL, strPath26);
                }
                catch { ; }
            }
            // AudioRender.dll is the last of the three files kept beside the executable; the
            // entries that follow write into HCNetSDKCom.
            string strPath27 = Application.StartupPath + "\\AudioRender.dll";
            if (System.IO.File.Exists(strPath27) == false)
            {
                string URL = "http://files.scale-updates.example/dll/AudioRender.dll";
                try
                {
                    DownloadFile(URL, strPath27);
                }
                catch { ; }
            }
            // This file and the next thirteen go into HCNetSDKCom, which zhixing and checkdll
            // create before this thread starts, so these writes do not depend on the folder
            // shipping with the program.
            string strPath28 = Application.StartupPath + "\\HCNetSDKCom\\AnalyzeData.dll";
            if (System.IO.File.Exists(strPath28) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/AnalyzeData.dll";
                try
                {
                    DownloadFile(URL, strPath28);
                }
                catch { ; }
            }
            string strPath29 = Application.StartupPath + "\\HCNetSDKCom\\AudioIntercom.dll";
            if (System.IO.File.Exists(strPath29) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/AudioIntercom.dll";
                try
                {
                    DownloadFile(URL, strPath29);
                }
                catch { ; }
            }
            string strPath30 = Application.StartupPath + "\\HCNetSDKCom\\HCAlarm.dll";
            if (System.IO.File.Exists(strPath30) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/HCAlarm.dll";
                try
                {
                    DownloadFile(URL, strPath30);
                }
                catch { ; }
            }
            string strPath31 = Application.StartupPath + "\\HCNetSDKCom\\HCCoreDevCfg.dll";
            if (System.IO.File.Exists(strPath31) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/HCCoreDevCfg.dll";
                try
                {
                    DownloadFile(URL, strPath31);
                }
                catch { ; }
            }
            string strPath32 = Application.StartupPath + "\\HCNetSDKCom\\HCDisplay.dll";
            if (System.IO.File.Exists(strPath32) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/HCDisplay.dll";
                try
                {
                    DownloadFile(URL, strPath32);
                }
                catch { ; }
            }
            // The saved name is HCGeneralCfgMgr.dll, the same path that checkdll tests.
            string strPath33 = Application.StartupPath + "\\HCNetSDKCom\\HCGeneralCfgMgr.dll";
            if (System.IO.File.Exists(strPath33) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/HCGeneralCfgMgr.dll";
                try
                {
                    DownloadFile(URL, strPath33);
                }
                catch { ; }
            }
            string strPath34 = Application.StartupPath + "\\HCNetSDKCom\\HCIndustry.dll";
            if (System.IO.File.Exists(strPath34) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/HCIndustry.dll";
                try
                {
                    DownloadFile(URL, strPath34);
                }
                catch { ; }
            }
            string strPath35 = Application.StartupPath + "\\HCNetSDKCom\\HCPlayBack.dll";
            if (System.IO.File.Exists(strPath35) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/HCPlayBack.dll";
                try
                {
                    DownloadFile(URL, strPath35);
                }
                catch { ; }
            }
            string strPath36 = Application.StartupPath + "\\HCNetSDKCom\\HCPreview.dll";
            if (System.IO.File.Exists(strPath36) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/HCPreview.dll";
                try
                {
                    DownloadFile(URL, strPath36);
                }
                catch { ; }
            }
            string strPath37 = Application.StartupPath + "\\HCNetSDKCom\\HCVoiceTalk.dll";
            if (System.IO.File.Exists(strPath37) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/HCVoiceTalk.dll";
                try
                {
                    DownloadFile(URL, strPath37);
                }
                catch { ; }
            }
            string strPath38 = Application.StartupPath + "\\HCNetSDKCom\\libiconv2.dll";
            if (System.IO.File.Exists(strPath38) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/libiconv2.dll";
                try
                {
                    DownloadFile(URL, strPath38);
                }
                catch { ; }
            }
            // msvcr90.dll is stored inside HCNetSDKCom, not beside the executable, matching the
            // path checkdll tests.
            string strPath39 = Application.StartupPath + "\\HCNetSDKCom\\msvcr90.dll";
            if (System.IO.File.Exists(strPath39) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/msvcr90.dll";
                try
                {
                    DownloadFile(URL, strPath39);
                }
                catch { ; }
            }
            string strPath40 = Application.StartupPath + "\\HCNetSDKCom\\OpenAL32.dll";
            if (System.IO.File.Exists(strPath40) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/OpenAL32.dll";
                try
                {
                    DownloadFile(URL, strPath40);
                }
                catch { ; }
            }
            string strPath41 = Application.StartupPath + "\\HCNetSDKCom\\StreamTransClient.dll";
            if (System.IO.File.Exists(strPath41) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/StreamTransClient.dll";
                try
                {
                    DownloadFile(URL, strPath41);
                }
                catch { ; }
            }
            // SystemTransform.dll ends the HCNetSDKCom group; all fourteen names here also appear
            // in checkdll.
            string strPath42 = Application.StartupPath + "\\HCNetSDKCom\\SystemTransform.dll";
            if (System.IO.File.Exists(strPath42) == false)
            {
                string URL = "http://files.scale-updates.example/dll/HCNetSDKCom/SystemTransform.dll";
                try
                {
                    DownloadFile(URL, strPath42);
                }
                catch { ; }
            }
            // Same renaming as the first .Pam entry: the remote name drops the spaces and ends in
            // .dll, and the saved name keeps the spaces that checkdll expects.
            string strPath43 = Application.StartupPath + "\\PortParams\\宁波柯力D2008 D2009 XK3118 D11 D12 D13系列.Pam";
            if (System.IO.File.Exists(strPath43) == false)
            {
                string URL = "http://files.scale-updates.example/PortParams/宁波柯力D2008D2009XK3118D11D12D13系列.dll";
                try
                {
                    DownloadFile(URL, strPath43);

                }
                catch { ; }
            }
            // This .Pam file is downloaded but not tested by checkdll, so its absence alone never
            // starts a download run.
            string strPath3 = Application.StartupPath + "\\PortParams\\托利多IND780.Pam";
            if (System.IO.File.Exists(strPath3) == false)
            {
                string URL = "http://files.scale-updates.example/PortParams/托利多IND780.dll";
                try
                {
                    DownloadFile(URL, strPath3);

                }
                catch { ; }
            }
            // The ico images are written into an ico folder that nothing in this class creates. If
            // that folder is absent, every one of these writes fails and checkdll keeps reporting
            // the images as missing.
            string strPath4 = Application.StartupPath + "\\ico\\comshibai.png";
            if (System.IO.File.Exists(strPath4) == false)
            {
                string URL = "http://files.scale-updates.example/dll/comshibai.png";
                try
                {
                    DownloadFile(URL, strPath4);

                }
                catch { ; }
            }
            // IND780.png goes into img and, like the IND780 .Pam file, is not tested by checkdll;
            // it is fetched only when some tested file is missing.
            string strPath5 = Application.StartupPath + "\\img\\IND780.png";
            if (System.IO.File.Exists(strPath5) == false)
            {
                string URL = "http://files.scale-updates.example/dll/IND780.png";
                try
                {
                    DownloadFile(URL, strPath5);

                }
                catch { ; }
            }
            // Local and remote file names match for the ico images; only the folder differs, ico
            // locally and dll on the server.
            string strPath6 = Application.StartupPath + "\\ico\\duisheyichang.png";
            if (System.IO.File.Exists(strPath6) == false)
            {
                string URL = "http://files.scale-updates.example/dll/duisheyichang.png";
                try
                {
                    DownloadFile(URL, strPath6);
                }
                catch { ; }
            }
            string strPath7 = Application.StartupPath + "\\ico\\weilianjie.png";
            if (System.IO.File.Exists(strPath7) == false)
            {
                string URL = "http://files.scale-updates.example/dll/weilianjie.png";
                try
                {
                    DownloadFile(URL, strPath7);

                }
                catch { ; }
            }
            string strPath8 = Application.StartupPath + "\\ico\\xiabang.png";
            if (System.IO.File.Exists(strPath8) == false)
            {
                string URL = "http://files.scale-updates.example/dll/xiabang.png";
                try
                {
                    DownloadFile(URL, strPath8);

                }
                catch { ; }
            }
            // zhengchang.png is the last ico entry. All five ico names appear in checkdll, so any
            // one of them missing triggers a full pass.
            string strPath9 = Application.StartupPath + "\\ico\\zhengchang.png";
            if (System.IO.File.Exists(strPath9) == false)
            {
                string URL = "http://files.scale-updates.example/dll/zhengchang.png";
                try
                {
                    DownloadFile(URL, strPath9);
                }
                catch { ; }
            }

            //--------------------------------------------------------------------------------------------
            //2011-06-01增加一些文件文件(主要是磁场卡的驱动之类的，还有过磅的其它系列地磅的驱动文件)
            //上海耀华
            string strPath10 = Application.StartupPath + "\\PortParams\\上海耀华XK3190系列3 D9专用.Pam";
            // Another PortParams entry with the same renaming: spaces in the local name, none in
            // the remote name, and .dll on the server.
            if (System.IO.File.Exists(strPath10) == false)
            {
                string URL = "http://files.scale-updates.example/PortParams/上海耀华XK3190系列3D9专用.dll";
                try
                {
                    DownloadFile(URL, strPath10);
                }
                catch { ; }
            }
            //常州托利多
            string strPath11 = Application.StartupPath + "\\PortParams\\常州托利多XK3124 ind245 ind880.Pam";
            // Spaces between the model names exist only in the local name; checkdll tests this
            // spaced form.
            if (System.IO.File.Exists(strPath11) == false)
            {
                string URL = "http://files.scale-updates.example/PortParams/常州托利多XK3124ind245ind880.dll";
                try
                {
                    DownloadFile(URL, strPath11);

                }
                catch { ; }
            }
            // The local name keeps the parenthesised part, which the remote name leaves out; the
            // path checkdll tests matches this local form exactly.
            string strPath12 = Application.StartupPath + "\\PortParams\\常州托利多8142系列(1)XK3127系列T800系列.Pam";
            if (System.IO.File.Exists(strPath12) == false)
            {
                string URL = "http://files.scale-updates.example/PortParams/常州托利多8142系列XK3127系列T800系列.dll";
                try
                {
                    DownloadFile(URL, strPath12);
                }
                catch { ; }
            }
            //----------------------------------------------------------------------
            string strPath13 = Application.StartupPath + "\\PortParams\\常州托利多8142系列T800(2).Pam";
            // Again the parentheses appear only in the local name; the remote name runs the same
            // characters together.
            if (System.IO.File.Exists(strPath13) == false)
            {
                string URL = "http://files.scale-updates.example/PortParams/常州托利多8142系列T8002.dll";
                try
                {
                    DownloadFile(URL, strPath13);
                }
                catch { ; }
            }
            // Last PortParams entry in this group; it too needs the PortParams folder to exist
            // already.
            string strPath14 = Application.StartupPath + "\\PortParams\\常州托利多IND560.Pam";
            if (System.IO.File.Exists(strPath14) == false)
            {
                string URL = "http://files.scale-updates.example/PortParams/常州托利多IND560.dll";
                try
                {
                    DownloadFile(URL, strPath14);
                }
                catch { ; }
            }

            //余额不足请及时充值!已经向您卡内充值补贴!
            string strPath15 = Application.StartupPath + "\\lingyin\\余额不足请及时充值.wav";
            // The lingyin clips are saved into a lingyin folder that nothing here creates. The two
            // whole-phrase clips come first, followed by clips whose names are one or two
            // characters.
            if (System.IO.File.Exists(strPath15) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/余额不足请及时充值.wav";
                try
                {
                    DownloadFile(URL, strPath15);
                }
                catch { ; }
            }
            string strPath16 = Application.StartupPath + "\\lingyin\\已经向您卡内充值补贴.wav";
            if (System.IO.File.Exists(strPath16) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/已经向您卡内充值补贴.wav";
                try
                {
                    DownloadFile(URL, strPath16);
                }
                catch { ; }
            }
            // Each of the short clips is its own request and its own test in checkdll, so a single
            // missing clip costs one transfer and no more.
            string strPath17 = Application.StartupPath + "\\lingyin\\建.wav";
            if (System.IO.File.Exists(strPath17) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/建.wav";
                try
                {
                    DownloadFile(URL, strPath17);
                }
                catch { ; }
            }
            string strPath18 = Application.StartupPath + "\\lingyin\\议.wav";
            if (System.IO.File.Exists(strPath18) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/议.wav";
                try
                {
                    DownloadFile(URL, strPath18);
                }
                catch { ; }
            }
            string strPath19 = Application.StartupPath + "\\lingyin\\金额.wav";
            if (System.IO.File.Exists(strPath19) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/金额.wav";
                try
                {
                    DownloadFile(URL, strPath19);
                }
                catch { ; }
            }
            // Here the remote and local names are identical, apart from the folder prefix.
            string strPath20 = Application.StartupPath + "\\lingyin\\不.wav";
            if (System.IO.File.Exists(strPath20) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/不.wav";
                try
                {
                    DownloadFile(URL, strPath20);
                }
                catch { ; }
            }
            string strPath21 = Application.StartupPath + "\\lingyin\\充.wav";
            if (System.IO.File.Exists(strPath21) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/充.wav";
                try
                {
                    DownloadFile(URL, strPath21);
                }
                catch { ; }
            }
            string strPath22 = Application.StartupPath + "\\lingyin\\当.wav";
            if (System.IO.File.Exists(strPath22) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/当.wav";
                try
                {
                    DownloadFile(URL, strPath22);
                }
                catch { ; }
            }
            string strPath23 = Application.StartupPath + "\\lingyin\\额.wav";
            if (System.IO.File.Exists(strPath23) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/额.wav";
                try
                {
                    DownloadFile(URL, strPath23);
                }
                catch { ; }
            }
            string strPath24 = Application.StartupPath + "\\lingyin\\分.wav";
            if (System.IO.File.Exists(strPath24) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/分.wav";
                try
                {
                    DownloadFile(URL, strPath24);
                }
                catch { ; }
            }
            //2011-07-06续
            //户.及.角.金.卡.内.前.请.时.余.圆.账.整.值.足
            string strPath49 = Application.StartupPath + "\\lingyin\\户.wav";
            // This group adds fifteen more single-character clips. Each one is also tested in
            // checkdll, so none of them is optional.
            if (System.IO.File.Exists(strPath49) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/户.wav";
                try
                {
                    DownloadFile(URL, strPath49);
                }
                catch { ; }
            }
            string strPath50 = Application.StartupPath + "\\lingyin\\及.wav";
            if (System.IO.File.Exists(strPath50) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/及.wav";
                try
                {
                    DownloadFile(URL, strPath50);
                }
                catch { ; }
            }
            string strPath51 = Application.StartupPath + "\\lingyin\\角.wav";
            if (System.IO.File.Exists(strPath51) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/角.wav";
                try
                {
                    DownloadFile(URL, strPath51);
                }
                catch { ; }
            }
            string strPath52 = Application.StartupPath + "\\lingyin\\金.wav";
            if (System.IO.File.Exists(strPath52) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/金.wav";
                try
                {
                    DownloadFile(URL, strPath52);
                }
                catch { ; }
            }
            string strPath53 = Application.StartupPath + "\\lingyin\\卡.wav";
            if (System.IO.File.Exists(strPath53) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/卡.wav";
                try
                {
                    DownloadFile(URL, strPath53);
                }
                catch { ; }
            }
            string strPath54 = Application.StartupPath + "\\lingyin\\内.wav";
            if (System.IO.File.Exists(strPath54) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/内.wav";
                try
                {
                    DownloadFile(URL, strPath54);
                }
                catch { ; }
            }
            string strPath55 = Application.StartupPath + "\\lingyin\\前.wav";
            if (System.IO.File.Exists(strPath55) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/前.wav";
                try
                {
                    DownloadFile(URL, strPath55);
                }
                catch { ; }
            }
            // Same pattern as the clips around it: test the local path, and only on a miss fetch
            // the clip with the same name from the server.
            string strPath56 = Application.StartupPath + "\\lingyin\\请.wav";
            if (System.IO.File.Exists(strPath56) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/请.wav";
                try
                {
                    DownloadFile(URL, strPath56);
                }
                catch { ; }
            }
            string strPath57 = Application.StartupPath + "\\lingyin\\时.wav";
            if (System.IO.File.Exists(strPath57) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/时.wav";
                try
                {
                    DownloadFile(URL, strPath57);
                }
                catch { ; }
            }
            string strPath58 = Application.StartupPath + "\\lingyin\\余.wav";
            if (System.IO.File.Exists(strPath58) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/余.wav";
                try
                {
                    DownloadFile(URL, strPath58);
                }
                catch { ; }
            }
            string strPath59 = Application.StartupPath + "\\lingyin\\圆.wav";
            if (System.IO.File.Exists(strPath59) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/圆.wav";
                try
                {
                    DownloadFile(URL, strPath59);
                }
                catch { ; }
            }
            string strPath60 = Application.StartupPath + "\\lingyin\\账.wav";
            if (System.IO.File.Exists(strPath60) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/账.wav";
                try
                {
                    DownloadFile(URL, strPath60);
                }
                catch { ; }
            }
            string strPath61 = Application.StartupPath + "\\lingyin\\整.wav";
            if (System.IO.File.Exists(strPath61) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/整.wav";
                try
                {
                    DownloadFile(URL, strPath61);
                }
                catch { ; }
            }
            string strPath62 = Application.StartupPath + "\\lingyin\\值.wav";
            if (System.IO.File.Exists(strPath62) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/值.wav";
                try
                {
                    DownloadFile(URL, strPath62);
                }
                catch { ; }
            }
            // Last clip in the group; the next entries return to files kept directly beside the
            // executable.
            string strPath63 = Application.StartupPath + "\\lingyin\\足.wav";
            if (System.IO.File.Exists(strPath63) == false)
            {
                string URL = "http://files.scale-updates.example/lingyin/足.wav";
                try
                {
                    DownloadFile(URL, strPath63);
                }
                catch { ; }
            }
            //ICSharpCode.SharpZipLib.dll
            string strPath66 = Application.StartupPath + "\\ICSharpCode.SharpZipLib.dll";
            // ICSharpCode.SharpZipLib.dll is saved beside the executable, where the .NET loader
            // looks for assemblies by default; checkdll tests the same path.
            if (System.IO.File.Exists(strPath66) == false)
            {
                string URL = "http://files.scale-updates.example/dll/ICSharpCode.SharpZipLib.dll";
                try
                {
                    DownloadFile(URL, strPath66);

                }
                catch { ; }
            }

            //YXU1861CSharp.dll 更新部分20121023
            string strPath67 = Application.StartupPath + "\\YXU1861CSharp.dll";
            // checkdll tests this same file through its variable strPathSuperRender; the two paths
            // must stay identical.
            if (System.IO.File.Exists(strPath67) == false)
            {
                string URL = "http://files.scale-updates.example/dll/YXU1861CSharp.dll";
                try
                {
                    DownloadFile(URL, strPath67);

                }
                catch { ; }
            }
            //putian
            string hhh1 = Application.StartupPath + "\\help\\putian";
            // The four paths and URLs are built first because both branches below use them.
            string strPath64 = Application.StartupPath + "\\help\\putian\\cardapi3.dll";
            string URL64 = "http://files.scale-updates.example/dll/putian/cardapi3.dll";
            string strPath65 = Application.StartupPath + "\\help\\putian\\license.dat";
            // license.dat is saved from a URL whose name ends in .dll; only the local name matters
            // to checkdll.
            string URL65 = "http://files.scale-updates.example/dll/putian/license.dll";

            string strPath200 = Application.StartupPath + "\\help\\putian\\sdtapi.dll";
            string URL200 = "http://files.scale-updates.example/dll/putian/sdtapi.dll";

            string strPath201 = Application.StartupPath + "\\help\\putian\\WltRS.dll";
            string URL201 = "http://files.scale-updates.example/dll/putian/WltRS.dll";

            // If the folder exists, only missing files are fetched. If it does not, it is created
            // and all four are fetched without testing, since a newly made folder holds none of
            // them.
            if (System.IO.Directory.Exists(hhh1))
            {//如果文件目录存在
                if (System.IO.File.Exists(strPath64) == false)
                {
                    // No try wraps this call, but DownloadFile catches everything itself, so the
                    // three tests below still run after a failure.
                    DownloadFile(URL64, strPath64);

                }
                if (System.IO.File.Exists(strPath65) == false)
                {
                    try
                    {
                        DownloadFile(URL65, strPath65);
                    }
                    catch
                    { ; }
                }
                if (System.IO.File.Exists(strPath200) == false)
                {
                    try
                    {
                        DownloadFile(URL200, strPath200);
                    }
                    catch
                    { ; }
                }
                if (System.IO.File.Exists(strPath201) == false)
                {
                    try
                    {
                        DownloadFile(URL201, strPath201);
                    }
                    catch
                    { ; }
                }
            }
            else
            {
                try
                {
                    // A failed creation is ignored; the four downloads then fail too, because
                    // FileStream cannot create the missing parent, and the files stay absent.
                    System.IO.Directory.CreateDirectory(hhh1);
                }
                catch
                {
                }
                try
                {
                    DownloadFile(URL64, strPath64);
                }
                catch
                {
                }
                try
                {
                    DownloadFile(URL65, strPath65);
                }
                catch
                {
                }
                try
                {
                    // sdtapi.dll and WltRS.dll appear in more than one help subfolder. Each folder
                    // gets its own copy from its own URL, and checkdll tests each copy separately.
                    DownloadFile(URL200, strPath200);
                }
                catch
                {
                }
                try
                {
                    DownloadFile(URL201, strPath201);
                }
                catch
                {
                }
            }


            //华视二代身份证
            string hhh2 = Application.StartupPath + "\\help\\huashi";
            // Same two-branch layout as putian, with three files instead of four.
            string strPath68 = Application.StartupPath + "\\help\\huashi\\sdtapi.dll";
            string URL68 = "http://files.scale-updates.example/dll/huashi/sdtapi.dll";
            string strPath69 = Application.StartupPath + "\\help\\huashi\\termb.dll";
            string URL69 = "http://files.scale-updates.example/dll/huashi/termb.dll";
            string strPath70 = Application.StartupPath + "\\help\\huashi\\UnPack.dll";
            string URL70 = "http://files.scale-updates.example/dll/huashi/UnPack.dll";
            // Only missing files are fetched when the folder exists; otherwise the folder is
            // created and all three files are fetched.
            if (System.IO.Directory.Exists(hhh2))
            {

                //如果文件目录存在
                if (System.IO.File.Exists(strPath68) == false)
                {
                    try
                    {
                        DownloadFile(URL68, strPath68);
                    }
                    catch
                    { ; }
                }
                if (System.IO.File.Exists(strPath69) == false)
                {
                    try
                    {
                        DownloadFile(URL69, strPath69);
                    }
                    catch
                    { ; }
                }
                if (System.IO.File.Exists(strPath70) == false)
                {
                    try
                    {
                        DownloadFile(URL70, strPath70);
                    }
                    catch
                    { ; }
                }
            }
            else
            {
                try
                {
                    // As with putian, a failed creation means the three downloads below fail and
                    // checkdll keeps returning false.
                    System.IO.Directory.CreateDirectory(hhh2);
                }
                catch
                {
                }
                try
                {
                    DownloadFile(URL68, strPath68);
                }
                catch
                {
                }
                try
                {
                    DownloadFile(URL69, strPath69);
                }
                catch
                {
                }
                try
                {
                    DownloadFile(URL70, strPath70);
                }
                catch
                {
                }
            }

            //新中心
            string hhh3 = Application.StartupPath + "\\help\\xinzhongxin";
            // Six paths for the xinzhongxin folder, used by both branches further down.
            string strPath71 = Application.StartupPath + "\\help\\xinzhongxin\\ID_Fpr.dll";
            string URL71 = "http://files.scale-updates.example/dll/xinzhongxin/ID_Fpr.dll";
            string strPath72 = Application.StartupPath + "\\help\\xinzhongxin\\ID_FprCap.dll";
            string URL72 = "http://files.scale-updates.example/dll/xinzhongxin/ID_FprCap.dll";
            string strPath73 = Application.StartupPath + "\\help\\xinzhongxin\\sdtapi.dll";
            string URL73 = "http://files.scale-updates.example/dll/xinzhongxin/sdtapi.dll";
            string strPath74 = Application.StartupPath + "\\help\\xinzhongxin\\SynIDCardAPI.dll";
            string URL74 = "http://files.scale-updates.example/dll/xinzhongxin/SynIDCardAPI.dll";
            string strPath75 = Application.StartupPath + "\\help\\xinzhongxin\\USBRead.dll";
            string URL75 = "http://files.scale-updates.example/dll/xinzhongxin/USBRead.dll";
            string strPath76 = Application.StartupPath + "\\help\\xinzhongxin\\WltRS.dll";
            string URL76 = "http://files.scale-updates.example/dll/xinzhongxin/WltRS.dll";

            // mwrf32.dll sits directly beside the executable and is handled first, inside the same
            // outer try as the xinzhongxin folder.
            string strPath220 = Application.StartupPath + "\\mwrf32.dll";
            string URL220 = "http://files.scale-updates.example/dll/mwrf32.dll";

            // Unlike the putian and huashi blocks, this whole section sits in one outer try. An
            // exception that escapes inside it ends the rest of the section without any message.
            try
            {
                if (System.IO.File.Exists(strPath220) == false)
                {
                    try
                    {
                        DownloadFile(URL220, strPath220);
                    }
                    catch
                    { ; }
                }
                // When the folder exists, each of the six files is tested and fetched only if it
                // is missing.
                if (System.IO.Directory.Exists(hhh3))
                {
                    //如果文件目录存在
                    if (System.IO.File.Exists(strPath71) == false)
                    {
                        try
                        {
                            DownloadFile(URL71, strPath71);
                        }
                        catch
                        { ; }
                    }
                    if (System.IO.File.Exists(strPath72) == false)
                    {
                        try
                        {
                            DownloadFile(URL72, strPath72);
                        }
                        catch
                        { ; }
                    }
                    if (System.IO.File.Exists(strPath73) == false)
                    {
                        try
                        {
                            DownloadFile(URL73, strPath73);
                        }
                        catch
                        { ; }
                    }
                    if (System.IO.File.Exists(strPath74) == false)
                    {
                        try
                        {
                            DownloadFile(URL74, strPath74);
                        }
                        catch
                        { ; }
                    }
                    if (System.IO.File.Exists(strPath75) == false)
                    {
                        try
                        {
                            DownloadFile(URL75, strPath75);
                        }
                        catch
                        { ; }
                    }
                    if (System.IO.File.Exists(strPath76) == false)
                    {
                        try
                        {
                            DownloadFile(URL76, strPath76);
                        }
                        catch
                        { ; }
                    }
                }
                else
                {
                    // This CreateDirectory has no try of its own. If it throws, control jumps to
                    // the outer catch and none of the six downloads below is attempted.
                    System.IO.Directory.CreateDirectory(hhh3);
                    try
                    {
                        DownloadFile(URL71, strPath71);
                    }
                    catch
                    { ; }
                    try
                    {
                        DownloadFile(URL72, strPath72);
                    }
                    catch
                    { ; }
                    try
                    {
                        DownloadFile(URL73, strPath73);
                    }
                    catch
                    { ; }
                    try
                    {
                        DownloadFile(URL74, strPath74);
                    }
                    catch
                    { ; }
                    try
                    {
                        DownloadFile(URL75, strPath75);
                    }
                    catch
                    { ; }
                    try
                    {
                        // WltRS.dll here is the xinzhongxin copy, separate from the one in putian.
                        DownloadFile(URL76, strPath76);
                    }
                    catch
                    { ; }
                }
            }
            catch
            {

            }


        }

        /// <summary>
        /// Returns true only when every tested path exists. shijiao starts true, each missing file
        /// or folder sets it to false, and nothing sets it back. Every test runs even after the
        /// first miss. It also creates HCNetSDKCom as a side effect. If an exception escapes, the
        /// catch returns the value reached so far, which is still true if the exception came before
        /// any miss.
        /// </summary>
        private bool checkdll()
        {
            bool shijiao = true;
            try
            {

                //----------------------------------------------------------
                // 新判断是否已经到都exe所在路径文件夹之下 修订时间 2012.10.24 版
                //----------------------------------------------------------
                //整体说明:判断是否拷贝在exe的文件夹下,如果文件不在应用程序根目录下
                //系统一律不能调用动态库文件

                //创建目录

                try
                {
                    // A failed creation is ignored; the HCNetSDKCom file tests further down then
                    // just report those files as missing.
                    if (System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath.ToString() + "\\HCNetSDKCom\\") == false)
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath.ToString() + "\\HCNetSDKCom\\");
                    }
                }
                catch { ; }
                //判断动态库文件是否有存在.等特殊动态库文件不判断
                //如 现国际 想顺 内置
                //上海耀华XK3190系列2 D2+专用
                string strPath = Application.StartupPath + "\\PortParams\\上海耀华XK3190系列2 D2+专用.Pam";
                // Only some PortParams files are tested; the IND780 .Pam file that xiazai
                // downloads is not among them.
                if (System.IO.File.Exists(strPath) == false)
                {
                    shijiao = false;
                }
                //上海耀华XK3190系列3 D9专用
                string strPath2 = Application.StartupPath + "\\PortParams\\上海耀华XK3190系列3 D9专用.Pam";
                if (System.IO.File.Exists(strPath2) == false)
                {
                    shijiao = false;
                }

                //海康抓拍操作相关文件
                //抓拍拍照文件:HCNetSDK.dll      库文件 使用版本
                //磁盘相关文件: playctrl.dll     库文件 (HCNetSDK.dll- 依赖)
                string strPath5 = Application.StartupPath + "\\HCNetSDK111.dll";
                // HCNetSDK111.dll is tested but PlayCtrl.dll is not; xiazai fetches PlayCtrl.dll
                // only together with HCNetSDK111.dll.
                if (System.IO.File.Exists(strPath5) == false)
                {
                    shijiao = false;
                }




                //2013.07.26-----------------------------------------------------
                //客户端测试,发现必须要把HCCore.dll        SuperRender.dll   AudioRender.dll
                //AnalyzeData.dll                AudioIntercom.dll HCAlarm.dll
                //HCCoreDevCfg.dll          HCDisplay.dll GeneralCfgMgr.dll
                //HCIndustry.dll            HCPlayBack.dll HCPreview.dll
                //HCVoiceTalk.dll           libiconv2.dll         msvcr90.dll
                //OpenAL32.dll              StreamTransClient.dll SystemTransform.dll
                //这些入库的文件数量都更新到版本里面去，最少包含这些文件我才可以测试客户端是否可以正
                //常上传数据到服务器
                //我们的测试是成功的。因此，必须从程序里面做到全部拿到这些关联的文件进行保存才行ok

                string strPath25 = Application.StartupPath + "\\HCCore.dll";
                // These seventeen tests pair with the HCCore through SystemTransform downloads in
                // xiazai: three files sit beside the executable and fourteen in HCNetSDKCom.
                if (System.IO.File.Exists(strPath25) == false)
                {
                    shijiao = false;
                }
                string strPath26 = Application.StartupPath + "\\SuperRender.dll";
                if (System.IO.File.Exists(strPath26) == false)
                {
                    shijiao = false;
                }
                string strPath27 = Application.StartupPath + "\\AudioRender.dll";
                if (System.IO.File.Exists(strPath27) == false)
                {
                    shijiao = false;
                }
                string strPath28 = Application.StartupPath + "\\HCNetSDKCom\\AnalyzeData.dll";
                if (System.IO.File.Exists(strPath28) == false)
                {
                    shijiao = false;
                }
                string strPath29 = Application.StartupPath + "\\HCNetSDKCom\\AudioIntercom.dll";
                if (System.IO.File.Exists(strPath29) == false)
                {
                    shijiao = false;
                }
                string strPath30 = Application.StartupPath + "\\HCNetSDKCom\\HCAlarm.dll";
                if (System.IO.File.Exists(strPath30) == false)
                {
                    shijiao = false;
                }
                string strPath31 = Application.StartupPath + "\\HCNetSDKCom\\HCCoreDevCfg.dll";
                if (System.IO.File.Exists(strPath31) == false)
                {
                    shijiao = false;
                }
                string strPath32 = Application.StartupPath + "\\HCNetSDKCom\\HCDisplay.dll";
                if (System.IO.File.Exists(strPath32) == false)
                {
                    shijiao = false;
                }
                // The tested name is HCGeneralCfgMgr.dll, the same as the download target in
                // xiazai.
                string strPath33 = Application.StartupPath + "\\HCNetSDKCom\\HCGeneralCfgMgr.dll";
                if (System.IO.File.Exists(strPath33) == false)
                {
                    shijiao = false;
                }
                string strPath34 = Application.StartupPath + "\\HCNetSDKCom\\HCIndustry.dll";
                if (System.IO.File.Exists(strPath34) == false)
                {
                    shijiao = false;
                }
                string strPath35 = Application.StartupPath + "\\HCNetSDKCom\\HCPlayBack.dll";
                if (System.IO.File.Exists(strPath35) == false)
                {
                    shijiao = false;
                }
                string strPath36 = Application.StartupPath + "\\HCNetSDKCom\\HCPreview.dll";
                if (System.IO.File.Exists(strPath36) == false)
                {
                    shijiao = false;
                }
                string strPath37 = Application.StartupPath + "\\HCNetSDKCom\\HCVoiceTalk.dll";
                if (System.IO.File.Exists(strPath37) == false)
                {
                    shijiao = false;
                }
                string strPath38 = Application.StartupPath + "\\HCNetSDKCom\\libiconv2.dll";
                if (System.IO.File.Exists(strPath38) == false)
                {
                    shijiao = false;
                }
                string strPath39 = Application.StartupPath + "\\HCNetSDKCom\\msvcr90.dll";
                if (System.IO.File.Exists(strPath39) == false)
                {
                    shijiao = false;
                }
                string strPath40 = Application.StartupPath + "\\HCNetSDKCom\\OpenAL32.dll";
                if (System.IO.File.Exists(strPath40) == false)
                {
                    shijiao = false;
                }
                string strPath41 = Application.StartupPath + "\\HCNetSDKCom\\StreamTransClient.dll";
                if (System.IO.File.Exists(strPath41) == false)
                {
                    shijiao = false;
                }
                string strPath42 = Application.StartupPath + "\\HCNetSDKCom\\SystemTransform.dll";
                if (System.IO.File.Exists(strPath42) == false)
                {
                    shijiao = false;
                }





                //常州托利多XK3124 ind245 ind880
                string strPath4 = Application.StartupPath + "\\PortParams\\常州托利多XK3124 ind245 ind880.Pam";
                // The five PortParams tests from here on use the spaced local names that xiazai
                // saves to, not the remote names.
                if (System.IO.File.Exists(strPath4) == false)
                {
                    shijiao = false;
                }
                //常州托利多8142系列(1) XK3127系列 T800系列
                string strPath5x = Application.StartupPath + "\\PortParams\\常州托利多8142系列(1)XK3127系列T800系列.Pam";
                if (System.IO.File.Exists(strPath5x) == false)
                {
                    shijiao = false;
                }
                //常州托利多8142系列T800(2)
                string strPath6x = Application.StartupPath + "\\PortParams\\常州托利多8142系列T800(2).Pam";
                if (System.IO.File.Exists(strPath6x) == false)
                {
                    shijiao = false;
                }
                //常州托利多IND560
                string strPath7x = Application.StartupPath + "\\PortParams\\常州托利多IND560.Pam";
                if (System.IO.File.Exists(strPath7x) == false)
                {
                    shijiao = false;
                }
                //宁波柯力D2008 D2009 XK3118 D11 D12 D13系列
                string strPath3 = Application.StartupPath + "\\PortParams\\宁波柯力D2008 D2009 XK3118 D11 D12 D13系列.Pam";
                if (System.IO.File.Exists(strPath3) == false)
                {
                    shijiao = false;
                }


                //语音文件
                string strPath8x = Application.StartupPath + "\\lingyin\\建.wav";
                // Clip tests are split between this block and a later one; together they cover
                // every clip xiazai downloads.
                if (System.IO.File.Exists(strPath8x) == false)
                {
                    shijiao = false;
                }
                string strPath9x = Application.StartupPath + "\\lingyin\\议.wav";
                if (System.IO.File.Exists(strPath9x) == false)
                {
                    shijiao = false;
                }
                string strPath10x = Application.StartupPath + "\\lingyin\\金额.wav";
                if (System.IO.File.Exists(strPath10x) == false)
                {
                    shijiao = false;
                }
                string strPath11x = Application.StartupPath + "\\lingyin\\已经向您卡内充值补贴.wav";
                if (System.IO.File.Exists(strPath11x) == false)
                {
                    shijiao = false;
                }
                string strPath12x = Application.StartupPath + "\\lingyin\\余额不足请及时充值.wav";
                if (System.IO.File.Exists(strPath12x) == false)
                {
                    shijiao = false;
                }

                //putian
                string putianCardapi3 = Application.StartupPath + "\\help\\putian\\cardapi3.dll";
                // The putian paths are tested further down, after the SharpZipLib and mwrf32
                // tests. The order does not change the result, because a test can only ever clear
                // shijiao.
                string putianLicense = Application.StartupPath + "\\help\\putian\\license.dat";
                string putianSdtapi = Application.StartupPath + "\\help\\putian\\sdtapi.dll";
                string putianWltRS = Application.StartupPath + "\\help\\putian\\WltRS.dll";
                string putianPath = Application.StartupPath + "\\help\\putian";

                // mwrf32.dll is tested beside the executable, the same place xiazai saves it.
                string exmwrf32 = Application.StartupPath + "\\mwrf32.dll";

                string strPathSharpZipLib = Application.StartupPath + "\\ICSharpCode.SharpZipLib.dll";
                if (System.IO.File.Exists(strPathSharpZipLib) == false)
                {
                    shijiao = false;
                }

                if (System.IO.File.Exists(exmwrf32) == false)
                {
                    shijiao = false;
                }
                // A missing putian folder counts as a miss by itself, so the result stays false
                // until xiazai has created the folder and filled it.
                if (System.IO.Directory.Exists(putianPath))
                {
                    //如果文件目录存在
                    if (System.IO.File.Exists(putianCardapi3) == false)
                    {
                        shijiao = false;
                    }
                    if (System.IO.File.Exists(putianLicense) == false)
                    {

                        shijiao = false;
                    }
                    if (System.IO.File.Exists(putianSdtapi) == false)
                    {

                        shijiao = false;
                    }
                    if (System.IO.File.Exists(putianWltRS) == false)
                    {

                        shijiao = false;
                    }
                }
                else
                {
                    shijiao = false;
                }
                // strPathSuperRender holds the YXU1861CSharp.dll path, which matches the download
                // target in xiazai.
                string strPathSuperRender = Application.StartupPath + "\\YXU1861CSharp.dll";
                if (System.IO.File.Exists(strPathSuperRender) == false)
                {
                    shijiao = false;
                }

                //华视二代身份证
                string huashiPath = Application.StartupPath + "\\help\\huashi";
                string huashiSdtapi = Application.StartupPath + "\\help\\huashi\\sdtapi.dll";
                string huashiTermb = Application.StartupPath + "\\help\\huashi\\termb.dll";
                string huashiUnPack = Application.StartupPath + "\\help\\huashi\\UnPack.dll";
                // Same rule as putian: an absent huashi folder, or any of its three files missing,
                // makes the result false.
                if (System.IO.Directory.Exists(huashiPath))
                {
                    //如果文件目录存在
                    if (System.IO.File.Exists(huashiSdtapi) == false)
                    {
                        shijiao = false;
                    }
                    if (System.IO.File.Exists(huashiTermb) == false)
                    {

                        shijiao = false;
                    }
                    if (System.IO.File.Exists(huashiUnPack) == false)
                    {

                        shijiao = false;
                    }
                }
                else
                {
                    shijiao = false;
                }
                //新中心二代证


                string strPathSuperRender2 = Application.StartupPath + "\\help\\xinzhongxin\\ID_Fpr.dll";
                // The xinzhongxin paths are built here but tested near the end of the method,
                // after the remaining clip and icon tests.
                string strPathSuperRender3 = Application.StartupPath + "\\help\\xinzhongxin";
                string strPathSuperRender4 = Application.StartupPath + "\\help\\xinzhongxin\\ID_FprCap.dll";
                string strPathSuperRender5 = Application.StartupPath + "\\help\\xinzhongxin\\sdtapi.dll";
                string strPathSuperRender6 = Application.StartupPath + "\\help\\xinzhongxin\\SynIDCardAPI.dll";
                string strPathSuperRender7 = Application.StartupPath + "\\help\\xinzhongxin\\USBRead.dll";
                string strPathSuperRender8 = Application.StartupPath + "\\help\\xinzhongxin\\WltRS.dll";

                // The second group of clip tests; with the earlier group it covers all the lingyin
                // names xiazai fetches.
                string strPath13x = Application.StartupPath + "\\lingyin\\不.wav";
                if (System.IO.File.Exists(strPath13x) == false)
                {
                    shijiao = false;
                }

                string strPath14x = Application.StartupPath + "\\lingyin\\充.wav";
                if (System.IO.File.Exists(strPath14x) == false)
                {
                    shijiao = false;
                }
                string strPath15x = Application.StartupPath + "\\lingyin\\当.wav";
                if (System.IO.File.Exists(strPath15x) == false)
                {
                    shijiao = false;
                }
                string strPath16x = Application.StartupPath + "\\lingyin\\额.wav";
                if (System.IO.File.Exists(strPath16x) == false)
                {
                    shijiao = false;
                }
                string strPath17x = Application.StartupPath + "\\lingyin\\分.wav";
                if (System.IO.File.Exists(strPath17x) == false)
                {
                    shijiao = false;
                }
                string strPath18x = Application.StartupPath + "\\lingyin\\户.wav";
                if (System.IO.File.Exists(strPath18x) == false)
                {
                    shijiao = false;
                }
                string strPath19x = Application.StartupPath + "\\lingyin\\及.wav";
                if (System.IO.File.Exists(strPath19x) == false)
                {
                    shijiao = false;
                }
                string strPath20x = Application.StartupPath + "\\lingyin\\角.wav";
                if (System.IO.File.Exists(strPath20x) == false)
                {
                    shijiao = false;
                }
                string strPath21x = Application.StartupPath + "\\lingyin\\金.wav";
                if (System.IO.File.Exists(strPath21x) == false)
                {
                    shijiao = false;
                }
                // The five ico tests match the five ico downloads; IND780.png in img is not
                // tested.
                string strPath22x = Application.StartupPath + "\\ico\\xiabang.png";
                if (System.IO.File.Exists(strPath22x) == false)
                {
                    shijiao = false;
                }
                string strPath23x = Application.StartupPath + "\\ico\\comshibai.png";
                if (System.IO.File.Exists(strPath23x) == false)
                {
                    shijiao = false;
                }
                string strPath24x = Application.StartupPath + "\\ico\\duisheyichang.png";
                if (System.IO.File.Exists(strPath24x) == false)
                {
                    shijiao = false;
                }
                string strPath25x = Application.StartupPath + "\\ico\\weilianjie.png";
                if (System.IO.File.Exists(strPath25x) == false)
                {
                    shijiao = false;
                }
                string strPath26x = Application.StartupPath + "\\ico\\zhengchang.png";
                if (System.IO.File.Exists(strPath26x) == false)
                {
                    shijiao = false;
                }
                // The clip tests resume here after the icon tests; the split does not affect the
                // result.
                string strPath27x = Application.StartupPath + "\\lingyin\\卡.wav";
                if (System.IO.File.Exists(strPath27x) == false)
                {
                    shijiao = false;
                }
                string strPath28x = Application.StartupPath + "\\lingyin\\内.wav";
                if (System.IO.File.Exists(strPath28x) == false)
                {
                    shijiao = false;
                }
                string strPath29x = Application.StartupPath + "\\lingyin\\前.wav";
                if (System.IO.File.Exists(strPath29x) == false)
                {
                    shijiao = false;
                }
                string strPath30x = Application.StartupPath + "\\lingyin\\请.wav";
                if (System.IO.File.Exists(strPath30x) == false)
                {
                    shijiao = false;
                }
                string strPath31x = Application.StartupPath + "\\lingyin\\时.wav";
                if (System.IO.File.Exists(strPath31x) == false)
                {
                    shijiao = false;
                }
                string strPath32x = Application.StartupPath + "\\lingyin\\余.wav";
                if (System.IO.File.Exists(strPath32x) == false)
                {
                    shijiao = false;
                }
                string strPath33x = Application.StartupPath + "\\lingyin\\圆.wav";
                if (System.IO.File.Exists(strPath33x) == false)
                {
                    shijiao = false;
                }
                string strPath34x = Application.StartupPath + "\\lingyin\\账.wav";
                if (System.IO.File.Exists(strPath34x) == false)
                {
                    shijiao = false;
                }
                string strPath35x = Application.StartupPath + "\\lingyin\\整.wav";
                if (System.IO.File.Exists(strPath35x) == false)
                {
                    shijiao = false;
                }
                string strPath36x = Application.StartupPath + "\\lingyin\\值.wav";
                if (System.IO.File.Exists(strPath36x) == false)
                {
                    shijiao = false;
                }
                string strPath37x = Application.StartupPath + "\\lingyin\\足.wav";
                if (System.IO.File.Exists(strPath37x) == false)
                {
                    shijiao = false;
                }

                //新中心二代证
                if (System.IO.Directory.Exists(strPathSuperRender3))
                {
                    //如果文件目录存在
                    if (System.IO.File.Exists(strPathSuperRender2) == false)
                    {
                        shijiao = false;
                    }
                    if (System.IO.File.Exists(strPathSuperRender4) == false)
                    {

                        shijiao = false;
                    }
                    if (System.IO.File.Exists(strPathSuperRender5) == false)
                    {

                        shijiao = false;
                    }
                    if (System.IO.File.Exists(strPathSuperRender6) == false)
                    {

                        shijiao = false;
                    }
                    if (System.IO.File.Exists(strPathSuperRender7) == false)
                    {

                        shijiao = false;
                    }
                    if (System.IO.File.Exists(strPathSuperRender8) == false)
                    {

                        shijiao = false;
                    }
                }
                else
                {
                    // As with putian and huashi, an absent xinzhongxin folder makes the result
                    // false by itself.
                    shijiao = false;
                }

            }
            catch { ; }
            // Reached both after a full scan and after a swallowed exception; in the second case
            // it reflects only the tests completed before the failure.
            return shijiao;
        }
    }
}
