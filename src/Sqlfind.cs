/*
 * Finds SQL Server instances and lists the databases, stored procedures, tables and views on a
 * server, through static methods that share no state. FindSqlServerInfro uses the ADO.NET data
 * source enumerator, and the other methods use SQL-DMO COM objects. The database and object
 * lookups each open their own connection with the given server, user and password. Each list
 * method fills its ref array only when something is found, leaving the caller's array as passed
 * otherwise. It returns true, because any failure is rethrown as an exception.
 */
using System;
using System.Data;
using SQLDMO;

namespace JALBELIO
{
	public class Sqlfind
	{
		#region 查找有哪些可用的SQL Server
		/// <summary>
		/// 查找(D)有哪些可用的SQL Server
		/// </summary>
		/// <returns>
		/// DataTable 存储所找到的每个SQLServer的Name,Instance和Version Column
		
		/// </returns>
		public   static   DataTable   FindSqlServerInfro()   
		{   
			// The enumerator returns one row per server instance it discovers on the network, so
			// an empty table means none answered.
			DataTable   dtSources   =   System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();   
			return   dtSources;
		}   
		#endregion

		#region 查找局域网上有哪些sql服务?
		/// <summary>
		/// 查找局域网上有哪些sql服务，并将其列成列表!!!耗资源,速度极慢！
		/// </summary>
		/// <param name="p_strServerList">服务器名列表</param>
		/// <returns></returns>
		public static bool GetServers(ref string[] p_strServerList)
		{
			try
			{
				//Create your Application object.
				Application srvApp = new ApplicationClass();
				// NameList is 1-based, so slot i takes Item(i + 1); a count of 3 reads Items 1 to
				// 3 into slots 0 to 2.
				NameList List = srvApp.ListAvailableSQLServers();
				//Check the Number of Servers returned.

				////如果找到的服务器数大于0则循环填充列表
				if(List.Count > 0)
				{
					p_strServerList = new string[List.Count];
					for(int i=0;i<List.Count;i++)
					{
						string strServer = List.Item(i + 1);
						// A null name leaves its slot null rather than shifting later names down.
						if(strServer != null)
						{
							p_strServerList[i] = strServer;
						}
					}
				}
				return true;
			}
			catch(Exception ex)
			{
				// Rethrowing means callers never see false; they must catch instead.
				throw ex;
			}
		}
		#endregion

		#region 获取指定连接下的数据库列表
		/// <summary>
		/// 获取指定连接下的数据库列表
		/// /*1.p_strDataBaseList指查询连接的库列表
		/// 2.要查询的服务器
		/// 3.登陆的用户名
		/// 4.登陆的密码*/
		/// </summary>
		public static bool GetDataBases(ref string[] p_strDataBaseList,string p_strServer,string p_strUser,string p_strPWD)
		{
			int i = 0;
			try
			{
				Application srv = new ApplicationClass();
				SQLServer sqlsrv = new SQLServerClass();
				sqlsrv.Connect(p_strServer,p_strUser,p_strPWD);
				if(sqlsrv.Databases.Count > 0)
				{
					// The array is sized to the full database count before iterating, so it has
					// one slot per database.
					p_strDataBaseList=new string[sqlsrv.Databases.Count];
					foreach (Database d in sqlsrv.Databases)
					{
						if(d.Name != null)
						{
							p_strDataBaseList[i]=d.Name;
						}
						// The index advances even when a name is null, so each database keeps its
						// position in the collection order.
						i++;
					}
				}
				return true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region 获取指定服务器指定数据库上存储过程列表
		/// <summary>
		/// 获取指定服务器指定数据库上存储过程列表
		/// </summary>
		public static bool GetProcedures(ref string[] p_strProcedureList,string p_strServer,string p_strUser,string p_strPWD,string p_strDataBase)
		{
			try
			{
				SQLServer srv=new SQLServerClass();
				srv.Connect(p_strServer,p_strUser,p_strPWD);
				for(int i=0;i<srv.Databases.Count;i++)
				{
					// Databases are matched by exact string equality on Name, fetched by 1-based
					// index with owner "dbo".
					if(srv.Databases.Item(i+1,"dbo").Name == p_strDataBase)
					{
						_Database d = srv.Databases.Item(i+1,"dbo");
						if(d.StoredProcedures.Count > 0)
						{
							p_strProcedureList = new string[d.StoredProcedures.Count];
							for(int j = 0;j <d.StoredProcedures.Count ;j ++)
							{
								p_strProcedureList[j] = d.StoredProcedures.Item(j + 1,"dbo").Name;
							}
							// The break runs only when the matched database has procedures;
							// otherwise the scan carries on through the remaining databases.
							break;
						}
					}
				}
				return true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region 获取指定服务器指定数据库上表列表
		/// <summary>
		/// 获取指定服务器指定数据库上表列表
		/// </summary>
		public static bool GetTables(ref string[] p_strTableList,string p_strServer,string p_strUser,string p_strPWD,string p_strDataBase)
		{
			try
			{
				SQLServer srv=new SQLServerClass();
				srv.Connect(p_strServer,p_strUser,p_strPWD);
				for(int i=0;i<srv.Databases.Count;i++)
				{
					if(srv.Databases.Item(i+1,"dbo").Name == p_strDataBase)
					{
						_Database d = srv.Databases.Item(i+1,"dbo");
						// If the matched database has no tables, the caller's array is left
						// unchanged and true is still returned.
						if(d.Tables.Count > 0)
						{
							p_strTableList = new string[d.Tables.Count];
							for(int j = 0;j <d.Tables.Count ;j ++)
							{
								p_strTableList[j] = d.Tables.Item(j + 1,"dbo").Name;
							}
							break;
						}
					}
				}
				return true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region 获取指定服务器指定数据库上的视图列表
		/// <summary>
		/// 获取指定服务器指定数据库上的视图列表
		/// </summary>
		public static bool GetViews(ref string[] p_strViewList,string p_strServer,string p_strUser,string p_strPWD,string p_strDataBase)
		{
			try
			{
				SQLServer srv=new SQLServerClass();
				srv.Connect(p_strServer,p_strUser,p_strPWD);
				for(int i=0;i<srv.Databases.Count;i++)
				{
					if(srv.Databases.Item(i+1,"dbo").Name == p_strDataBase)
					{
						_Database d = srv.Databases.Item(i+1,"dbo");
						if(d.Views.Count > 0)
						{
							// Views are listed 1-based like the other collections, so view j + 1
							// goes into slot j.
							p_strViewList = new string[d.Views.Count];
							for(int j = 0;j <d.Views.Count ;j ++)
							{
								p_strViewList[j] = d.Views.Item(j + 1,"dbo").Name;
							}
							break;
						}
					}
				}
				return true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion
	}
}
