/*
 * Runs a batch of non-query SQL statements, each against a numbered database, as one unit. Each
 * statement goes through ExqCmd, which reuses or opens one connection, transaction and command per
 * database id and records them in Ltrans. RollORCommit then commits every recorded transaction
 * once the whole batch succeeds, or rolls them all back on the first OdbcException, closing their
 * connections either way. The fields hold state for the current batch only, so calls on one
 * instance must not overlap.
 */
using System;
using System.Data.Odbc;
using System.Collections.Generic;
namespace SQLexecute
{
    public class EXecute
    {
        List<TransR> Ltrans = new List<TransR>();
        SQLcon.DBconnection dbc;
        OdbcTransaction tr;
        OdbcCommand odbccmd;
        byte cc = 0;
        string thex = "";
        
        //两个参数.就默认数据库id为1
        //重载 执行带事务的非查询sql
        public void InsertUpdate(List<datalist> dlist)
        {
            // Statements whose own id is 0 will run against database 1.
            this.InsertUpdate(dlist, 1);
        }
        //执行带事务的非查询sql
        public void InsertUpdate(List<datalist> dlist, byte c)
        {
            // Drops any entries left over from an earlier batch so this one starts with no open
            // transactions.
            Ltrans.Clear();
            cc = c;
            for (int i = 0; i < dlist.Count; i++)
            {
                try
                {
                    //2.同一事务执行多条不同sql非查询语句，把每条语句先到ExqCmd()处理创建事务
                    //3.把同一事务的多条不同sql语句做一个集合List<TransR>，如果存在就指定提交改事务（无法操作多个事务，只有把多事务的多条sql做集合，然后到最后一起提交）
                    ExqCmd(dlist[i].sql, dlist[i].para, dlist[i].c);
                }
                catch (OdbcException e)
                {
                    // Keeps the failing statement text so it becomes the message of the rethrown
                    // exception.
                    thex = dlist[i].sql;
                    //出现异常时，thex变量接收该sql语句
                    //4.Rollback完成回滚和结束操作
                    RollORCommit(2);
                    // Empties the caller's list too, so the same batch cannot be rerun by mistake.
                    dlist.Clear();
                    throw new System.ApplicationException(thex, e);
                }
            }
            //5.Commit完成最后提交和结束操作
            RollORCommit(1);
        }
        //2.ExqCmd()处理创建事务操作;
        //3.同一个事务不同sql语句的集合List<TransR>
        private void ExqCmd(string sql, List<OdbcParameter> para, byte c)
        {
            // An id of 0 falls back to the call's default; with InsertUpdate(list), items with ids
            // 0, 1 and 2 open only two transactions, on databases 1 and 2.
            if (c == 0) c = cc;
            // On a match, IsExistTrans overwrites tr, dbc and odbccmd by ref with that database's
            // stored objects.
            if (!IsExistTrans(ref tr, ref dbc, ref odbccmd, c))
            {
                dbc = new SQLcon.DBconnection(c);
                dbc.Conopen();
                tr = dbc.Getcon().BeginTransaction();
                odbccmd = new OdbcCommand();
                Ltrans.Add(new TransR
                {
                    ind = c, //指定哪个数据库的事务
                    trans = tr,
                    con = dbc,
                    cmd = odbccmd
                });
            }
            odbccmd.Connection = dbc.Getcon();
            odbccmd.CommandText = sql;
            if (para != null)
                foreach (OdbcParameter p in para)
                {
                    odbccmd.Parameters.Add(p);
                }
            odbccmd.Transaction = tr;
            odbccmd.ExecuteNonQuery();
            // The command is reused for the next statement on this database, so its old parameters
            // must be removed.
            odbccmd.Parameters.Clear();
        }
        //4.Rollback完成回滚和结束操作
        //5.Commit完成最后提交和结束操作
        private void RollORCommit(byte t)
        {
            for (int i = 0; i < Ltrans.Count; i++)
            {
                if (Ltrans[i] == null)
                    continue;
                if (t == 1)
                {
                    Ltrans[i].trans.Commit();
                    Ltrans[i].con.Getcon().Close();
                }
                else if (t == 2)
                {
                    Ltrans[i].trans.Rollback();
                    Ltrans[i].con.Getcon().Close();
                }
            }
            Ltrans.Clear();
        }
        //有数据库切换时
        //判断数据库集合List<TransR> 是否分别存在查询的数据库id的事务,如果不存在则由调用方创建不同数据库的新事务
        private bool IsExistTrans(ref OdbcTransaction t, ref SQLcon.DBconnection con, ref OdbcCommand cmd, byte c)
        {
            // Entries are only added when no match exists, so each id appears at most once.
            for (int i = 0; i < Ltrans.Count; i++)
            {
                if (Ltrans[i].ind == c)
                {
                    t = Ltrans[i].trans;
                    con = Ltrans[i].con;
                    cmd = Ltrans[i].cmd;
                    return true;
                }
            }
            return false;
        }
    }
    //odbc 执行 存储过程，更新、删除、添加
    public class datalist
    {
        public string sql { get; set; }
        public List<OdbcParameter> para { get; set; }
        /// <summary>
        /// 0 means use the default id given to InsertUpdate.
        /// </summary>
        public byte c { get; set; }
    }
    

    //同一默认id或指定id事务的多条不同sql语句的数据库对象集合，以及数据库id集合/事务集合
    public class TransR
    {
        public byte ind { get; set; }
        public OdbcTransaction trans { get; set; }
        public SQLcon.DBconnection con { get; set; }
        public OdbcCommand cmd { get; set; }
    }
}
