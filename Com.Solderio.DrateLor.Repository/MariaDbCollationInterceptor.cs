// MySql.Data 6.9 与 MariaDB 10.10 以上的兼容拦截器，由连接字符串的 commandinterceptors 指定：
// 连接打开时驱动执行 SHOW COLLATION，并把每个 Id 转成 int，而 MariaDB 会列出 Id 为 NULL 的排序规则。
using System.Data;
using MySql.Data.MySqlClient;

namespace Com.Solderio.DrateLor.Repository
{
    /// <summary>
    /// 把 SHOW COLLATION 换成只返回 Id 不为空的行
    /// </summary>
    public class MariaDbCollationInterceptor : BaseCommandInterceptor
    {
        public override bool ExecuteReader(string sql, CommandBehavior behavior, ref MySqlDataReader returnValue)
        {
            if (sql != "SHOW COLLATION") return false;
            returnValue = new MySqlCommand("SHOW COLLATION WHERE Id IS NOT NULL", ActiveConnection).ExecuteReader(behavior);
            return true;
        }
    }
}
