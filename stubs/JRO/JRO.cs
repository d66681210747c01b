// Stand-in for JRO (Microsoft Jet and Replication Objects), the Windows COM library with which
// Banbenshengji.zhixingyasuo compacts the Access database: only the member it calls. Compacting
// an Access file is work of the Jet engine, which this machine lacks (Mono has no OleDb), so
// CompactDatabase refuses with an exception, as JRO does when it can't open the file.
using System;

namespace JRO
{
    public class JetEngineClass
    {
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            throw new NotSupportedException("本机没有 Jet 数据库引擎, 不能压缩 Access 数据库");
        }
    }
}
